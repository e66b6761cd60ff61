<?xml version="1.0" encoding="utf-8"?>
<!-- Шаблон формы 6-НДФЛ (КНД 1151099, формат 5.01) для ndfl_6: титульный лист, раздел 1, раздел 2. -->
<root width="820">
 <refs>
  <ref name="pr_podp"><item>1 - руководитель организации или налогоплательщик</item><item>2 - представитель налогоплательщика</item></ref>
  <ref name="po_mestu"><item>120 - по месту жительства индивидуального предпринимателя</item><item>125 - по месту жительства адвоката, учредившего адвокатский кабинет</item><item>126 - по месту жительства нотариуса, занимающегося частной практикой</item><item>212 - по месту учета российской организации</item><item>213 - по месту учета в качестве крупнейшего налогоплательщика</item><item>214 - по месту нахождения российской организации, не являющейся крупнейшим налогоплательщиком</item><item>215 - по месту нахождения правопреемника, не являющегося крупнейшим налогоплательщиком</item><item>216 - по месту учета правопреемника, являющегося крупнейшим налогоплательщиком</item><item>220 - по месту нахождения обособленного подразделения российской организации</item><item>320 - по месту осуществления деятельности индивидуального предпринимателя</item><item>335 - по месту нахождения обособленного подразделения иностранной организации в Российской Федерации</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2>
    <cols><col w="250"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Титульный лист"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="инн_id" TagName="ИННЮЛ" Required="True" Ref="НП" StyleName="inn"/></WrapPanel></Border>
     <Border c="0" r="2" cs="2" z="3"><StackPanel>    <GridSplittered2 Id="атрибы дока" TagName="Документ" Required="True">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Номер корректировки"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НомКорр" TagName="НомКорр" Required="True" restr="-1☻integer☺10☻3☺7☻0" StyleName="kpp"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Налоговый (отчетный) период (код)"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="Период" TagName="Период" Required="True" restr="-1☻string☺1☻2☺4☻[0-9]{2}" StyleName="kpp"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="ОтчетГод" TagName="ОтчетГод" Required="True" CanAC="True" AC="True" restr="-1☻string☺1☻4☺4☻[0-9]{4}" StyleName="kpp"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Представляется в налоговый орган (код)"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="КодНО" TagName="КодНО" Required="True" CanAC="True" AC="True" restr="-1☻string☺1☻4☺4☻[0-9]{4}" StyleName="kpp"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="По месту нахождения (учета) (код)"/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><RefBoxFake Id="ПоМесту" TagName="ПоМесту" Required="True" restr="-1☻string☺1☻3☺4☻[0-9]{3}" StyleName="kpp"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="3" z="4"><WrapPanel><TextBlockFake text="Дата документа"/></WrapPanel></Border>
     <Border c="1" r="3" z="5"><WrapPanel><DateTimeFake Id="ДатаДок1" TagName="ДатаДок" Required="True"/></WrapPanel></Border>
     <Border c="0" r="4" z="6"><WrapPanel><TextBlockFake text="Номер контактного телефона"/></WrapPanel></Border>
     <Border c="1" r="4" z="7"><WrapPanel><TextBoxFake Id="Тлф" TagName="Тлф" CanAC="True" AC="True" restr="-1☻string☺3☻20" StyleName="tel"/></WrapPanel></Border>
     <Border c="0" r="5" z="8"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
     <Border c="1" r="5" z="9"><WrapPanel><RefBoxFake Id="ОКТМО" TagName="ОКТМО" Required="True" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="6" cs="2" z="10"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике - организации"/></WrapPanel></Border>
     <Border c="0" r="7" cs="2" z="11"><StackPanel>    <GridSplittered2 Id="НПЮЛ" TagName="НПЮЛ" Required="True" NameRef="НП" PartName="Налогоплательщик - организация">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование организации"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимОрг" TagName="НаимОрг" Required="True" CanAC="True" AC="True" restr="-1☻string☺3☻1000" FullCell="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="КПП"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="кпп_id" TagName="КПП" Required="True" CanAC="True" AC="True" RefText="custom:RefPluginObosob" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}" StyleName="kpp"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="8" cs="2" z="12"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике - физическом лице"/></WrapPanel></Border>
     <Border c="0" r="9" cs="2" z="13"><StackPanel>    <GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True" NameRef="НП" PartName="Налогоплательщик - физическое лицо">
     <cols><col w="*"/></cols>
     <rows><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><StackPanel>    <GridSplittered2 Id="фио_нп" TagName="ФИО" Required="True">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="Фамилия2" TagName="Фамилия" Required="True" CanAC="True" AC="True" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя2" TagName="Имя" Required="True" CanAC="True" AC="True" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество*"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество2" TagName="Отчество" CanAC="True" AC="True" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="10" cs="2" z="14"><StackPanel>    <GridSplittered2 Id="Подписант" TagName="Подписант" Required="True" PartName="Подписант">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake Id="a131" text="Достоверность и полноту сведений подтверждает"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Признак лица, подписавшего документ"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="ПрПодп" TagName="ПрПодп" Required="True" RefText="pr_podp" restr="-1☻string☺5☻1☺5☻2" StyleName="kpp"/></WrapPanel></Border>
      <Border c="0" r="2" cs="2" z="3"><StackPanel>    <GridSplittered2 Id="ФИО" TagName="ФИО">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="Фамилия" TagName="Фамилия" Required="True" RefText="custom:RefPluginEmploPodpisant" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя" TagName="Имя" Required="True" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество*"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество" TagName="Отчество" restr="-1☻string☺3☻60" StyleName="tel"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
      <Border c="0" r="3" cs="2" z="4"><StackPanel>    <GridSplittered2 Id="СвПред" TagName="СвПред">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование документа, подтверждающего полномочия представителя"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимДок" TagName="НаимДок" Required="True" restr="-1☻string☺3☻120" FullCell="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Наименование организации - представителя"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НаимОргПодпис" TagName="НаимОрг" restr="-1☻string☺3☻1000" FullCell="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 1">
   <GridSplittered2 Id="ОбобщПоказ" TagName="ОбобщПоказ" Required="True" PartName="Раздел 1">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 1. Обобщенные показатели"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="060 Количество физических лиц, получивших доход"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="КолФЛДоход" TagName="КолФЛДоход" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="070 Сумма удержанного налога"/></WrapPanel></Border>
     <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="УдержНалИт" TagName="УдержНалИт" CanAC="True" AC="True" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="080 Сумма налога, не удержанная налоговым агентом"/></WrapPanel></Border>
     <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="НеУдержНалИт" TagName="НеУдержНалИт" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="090 Сумма налога, возвращенная налоговым агентом"/></WrapPanel></Border>
     <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="ВозврНалИт" TagName="ВозврНалИт" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="5" cs="2" z="9"><WrapPanel><TextBlockFake text="Строки 010-050 заполняются по каждой ставке налога"/></WrapPanel></Border>
     <Border c="0" r="6" cs="2" z="10"><StackPanel>    <GridSplittered2 Id="СумСтавка" TagName="СумСтавка" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Ставка налога">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="010 Ставка налога, %"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="Ставка" TagName="Ставка" restr="-1☻integer☺10☻2☺7☻0" StyleName="kpp" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="020 Сумма начисленного дохода"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НачислДох" TagName="НачислДох" restr="-1☻decimal☺10☻17☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="025 в том числе сумма начисленного дохода в виде дивидендов"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="НачислДохДив" TagName="НачислДохДив" restr="-1☻decimal☺10☻17☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="030 Сумма налоговых вычетов"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="ВычетНал" TagName="ВычетНал" restr="-1☻decimal☺10☻17☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="040 Сумма исчисленного налога"/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="ИсчислНал" TagName="ИсчислНал" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="045 в том числе сумма исчисленного налога на доходы в виде дивидендов"/></WrapPanel></Border>
      <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="ИсчислНалДив" TagName="ИсчислНалДив" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="6" z="12"><WrapPanel><TextBlockFake text="050 Сумма фиксированного авансового платежа"/></WrapPanel></Border>
      <Border c="1" r="6" z="13"><WrapPanel><TextBoxFake Id="АвансПлат" TagName="АвансПлат" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2">
   <GridSplittered2 Id="razdel2" TagName="ДохНал" IsExcludable="True" PartName="Раздел 2">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 2. Даты и суммы фактически полученных доходов и удержанного налога"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="СумДата" TagName="СумДата" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Даты и суммы">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="100 Дата фактического получения дохода"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><DateTimeFake Id="d100" TagName="ДатаФактДох"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="110 Дата удержания налога"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><DateTimeFake Id="d110" TagName="ДатаУдержНал"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="120 Срок перечисления налога"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><DateTimeFake Id="d120" TagName="СрокПрчслНал"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="130 Сумма фактически полученного дохода"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="ФактДоход" TagName="ФактДоход" restr="-1☻decimal☺10☻17☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="140 Сумма удержанного налога"/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="УдержНал" TagName="УдержНал" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Шаблон налоговой декларации по водному налогу (КНД 1151072, формат 5.01) для NoVodanal501: титульный лист, разделы 1-4. -->
<root width="820">
 <refs>
  <ref name="pr_podp"><item>1 - руководитель организации или налогоплательщик</item><item>2 - представитель налогоплательщика</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2>
    <cols><col w="250"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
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
     <Border c="0" r="5" cs="2" z="8"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике - организации"/></WrapPanel></Border>
     <Border c="0" r="6" cs="2" z="9"><StackPanel>    <GridSplittered2 Id="НПЮЛ" TagName="НПЮЛ" Required="True" NameRef="НП" PartName="Налогоплательщик - организация">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование организации"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимОрг" TagName="НаимОрг" Required="True" CanAC="True" AC="True" restr="-1☻string☺3☻1000" FullCell="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="КПП"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="кпп_id" TagName="КПП" Required="True" CanAC="True" AC="True" RefText="custom:RefPluginObosob" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}" StyleName="kpp"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="7" cs="2" z="10"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике - физическом лице"/></WrapPanel></Border>
     <Border c="0" r="8" cs="2" z="11"><StackPanel>    <GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True" NameRef="НП" PartName="Налогоплательщик - физическое лицо">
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
     <Border c="0" r="9" cs="2" z="12"><StackPanel>    <GridSplittered2 Id="Подписант" TagName="Подписант" Required="True" PartName="Подписант">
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
   <GridSplittered2 Id="razdel1" TagName="Раздел1" PassHalf="True" Required="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 1. Сумма налога, подлежащая уплате в бюджет"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="СумНалПУ" TagName="СумНалПУ" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Раздел 1">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="010 Код бюджетной классификации"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk1" TagName="КБК" RefText="kbkrefauto" restr="-1☻string☺1☻20☺4☻[0-9]{20}" StyleName="tel" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="020 Код по ОКТМО"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="oktmo1" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="030 Сумма налога, подлежащая уплате в бюджет"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="nalpu1" TagName="НалПУ" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2">
   <GridSplittered2 Id="razdel2" TagName="Раздел2" PassHalf="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 2. Расчет налога при заборе воды из водных объектов"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="РасчНалЗабор" TagName="РасчНалЗабор" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Раздел 2">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="oktmo2" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код вида водопользования"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="vid2" TagName="КодВидВодоп" restr="-1☻string☺3☻5" StyleName="kpp" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Наименование водного объекта"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="naim2" TagName="НаимВодОб" restr="-1☻string☺3☻250" FullCell="True" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Установленный лимит водопользования, тыс. куб. м"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="lim2" TagName="ЛимитЗабор" restr="-1☻decimal☺10☻15☺11☻3☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Фактический объем забора воды, тыс. куб. м"/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="fakt2" TagName="ФактЗабор" restr="-1☻decimal☺10☻15☺11☻3☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="в том числе сверх установленного лимита, тыс. куб. м"/></WrapPanel></Border>
      <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="sverh2" TagName="ЗаборСверхЛим" restr="-1☻decimal☺10☻15☺11☻3☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="6" z="12"><WrapPanel><TextBlockFake text="Налоговая ставка, руб."/></WrapPanel></Border>
      <Border c="1" r="6" z="13"><WrapPanel><TextBoxFake Id="st2" TagName="НалСтавка" restr="-1☻decimal☺10☻8☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="7" z="14"><WrapPanel><TextBlockFake text="Сумма налога"/></WrapPanel></Border>
      <Border c="1" r="7" z="15"><WrapPanel><TextBoxFake Id="sum2" TagName="СумНал" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 3">
   <GridSplittered2 Id="razdel3" TagName="Раздел3" PassHalf="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 3. Расчет налога при использовании акватории водных объектов"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="РасчНалАкват" TagName="РасчНалАкват" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Раздел 3">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="oktmo3" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код вида водопользования"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="vid3" TagName="КодВидВодоп" restr="-1☻string☺3☻5" StyleName="kpp" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Наименование водного объекта"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="naim3" TagName="НаимВодОб" restr="-1☻string☺3☻250" FullCell="True" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Площадь предоставленного водного пространства, кв. км"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="pl3" TagName="ПлощАкват" restr="-1☻decimal☺10☻15☺11☻3☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Налоговая ставка, руб."/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="st3" TagName="НалСтавка" restr="-1☻decimal☺10☻8☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="Сумма налога"/></WrapPanel></Border>
      <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="sum3" TagName="СумНал" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 4">
   <GridSplittered2 Id="razdel4" TagName="Раздел4" PassHalf="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 4. Расчет налога при использовании водных объектов без забора воды для целей гидроэнергетики и лесосплава"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="РасчНалГидро" TagName="РасчНалГидро" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Раздел 4">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="oktmo4" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код вида водопользования"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="vid4" TagName="КодВидВодоп" restr="-1☻string☺3☻5" StyleName="kpp" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Наименование водного объекта"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="naim4" TagName="НаимВодОб" restr="-1☻string☺3☻250" FullCell="True" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Объем произведенной электроэнергии (тыс. кВт·ч) или сплавленной древесины (тыс. куб. м на каждые 100 км)"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="ob4" TagName="ОбъемПроизв" restr="-1☻decimal☺10☻15☺11☻3☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Налоговая ставка, руб."/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="st4" TagName="НалСтавка" restr="-1☻decimal☺10☻8☺11☻2☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="Сумма налога"/></WrapPanel></Border>
      <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="sum4" TagName="СумНал" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Шаблон налоговой декларации по УСН (КНД 1152017, формат 5.05) для NoUsn505: титульный лист, разделы 1.1, 1.2, 2.1.1, 2.1.2, 2.2, 3. -->
<root width="820">
 <refs>
  <ref name="pr_podp"><item>1 - руководитель организации или налогоплательщик</item><item>2 - представитель налогоплательщика</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2>
    <cols><col w="250"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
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
     <Border c="0" r="5" z="8"><WrapPanel><TextBlockFake text="Код вида экономической деятельности по ОКВЭД"/></WrapPanel></Border>
     <Border c="1" r="5" z="9"><WrapPanel><RefBoxFake Id="ОКВЭД" TagName="ОКВЭД" restr="-1☻string☺3☻8☺4☻[0-9]{2}(\.[0-9]{1,2}){0,2}" StyleName="oktmo"/></WrapPanel></Border>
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
     <Border c="0" r="8" cs="2" z="12"><WrapPanel><TextBlockFake text="Сведения о реорганизованной (ликвидированной) организации"/></WrapPanel></Border>
     <Border c="0" r="9" cs="2" z="13"><StackPanel>    <GridSplittered2 Id="СвРеоргЮЛ" TagName="СвРеоргЮЛ" PartName="Реорганизованная организация">
     <cols><col w="250"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Форма реорганизации (ликвидация) (код)"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="формРеоргИд" TagName="ФормРеорг" restr="-1☻string☺5☻0☺5☻1☺5☻2☺5☻3☺5☻5☺5☻6" StyleName="def_combo"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="ИНН реорганизованной организации"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="инн_реорг" TagName="ИННЮЛ" restr="-1☻string☺1☻10☺4☻[0-9]{10}☺13☻1" StyleName="inn"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="КПП реорганизованной организации"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="кпп_реорг" TagName="КПП" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}" StyleName="kpp"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="10" cs="2" z="14"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике - физическом лице"/></WrapPanel></Border>
     <Border c="0" r="11" cs="2" z="15"><StackPanel>    <GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True" NameRef="НП" PartName="Налогоплательщик - физическое лицо">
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
     <Border c="0" r="12" cs="2" z="16"><StackPanel>    <GridSplittered2 Id="Подписант" TagName="Подписант" Required="True" PartName="Подписант">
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
  <tab text="Раздел 1.1">
   <GridSplittered2 Id="СумНалПУ_НП" TagName="СумНалПУ_НП" Required="True" IsExcludable="True" NameRef="ref_r11" PartName="Раздел 1.1">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 1.1. Сумма налога (авансового платежа по налогу), подлежащая уплате (уменьшению), объект налогообложения - доходы"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="010 Код по ОКТМО"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="oktmo11" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="020 Сумма авансового платежа к уплате не позднее 25 апреля"/></WrapPanel></Border>
     <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="a11_020" TagName="АвПУКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="040 Сумма авансового платежа к уплате не позднее 25 июля"/></WrapPanel></Border>
     <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="a11_040" TagName="АвПУУменПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="050 Сумма авансового платежа к уменьшению за полугодие"/></WrapPanel></Border>
     <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="a11_050" TagName="АвПУУменПг1" Descr="alt" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="070 Сумма авансового платежа к уплате не позднее 25 октября"/></WrapPanel></Border>
     <Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="a11_070" TagName="АвПУУмен9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="080 Сумма авансового платежа к уменьшению за девять месяцев"/></WrapPanel></Border>
     <Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="a11_080" TagName="АвПУУмен9м1" Descr="alt" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="100 Сумма налога к доплате за налоговый период"/></WrapPanel></Border>
     <Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="a11_100" TagName="НалПУУменПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="110 Сумма налога к уменьшению за налоговый период"/></WrapPanel></Border>
     <Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="a11_110" TagName="НалПУУменПер1" Descr="alt" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 1.2">
   <GridSplittered2 Id="СумНалПУ_СмНП" TagName="СумНалПУ_СмНП" Required="True" IsExcludable="True" Excluded="True" NameRef="ref_r12" PartName="Раздел 1.2">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 1.2. Сумма налога (авансового платежа по налогу) и минимального налога, подлежащая уплате (уменьшению), объект налогообложения - доходы, уменьшенные на величину расходов"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="010 Код по ОКТМО"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="oktmo12" TagName="ОКТМО" RefText="oktmorefauto" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="020 Сумма авансового платежа к уплате не позднее 25 апреля"/></WrapPanel></Border>
     <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="a12_020" TagName="АвПУКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="040 Сумма авансового платежа к уплате не позднее 25 июля"/></WrapPanel></Border>
     <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="a12_040" TagName="АвПУУменПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="050 Сумма авансового платежа к уменьшению за полугодие"/></WrapPanel></Border>
     <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="a12_050" TagName="АвПУУменПг1" Descr="alt" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="070 Сумма авансового платежа к уплате не позднее 25 октября"/></WrapPanel></Border>
     <Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="a12_070" TagName="АвПУУмен9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="080 Сумма авансового платежа к уменьшению за девять месяцев"/></WrapPanel></Border>
     <Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="a12_080" TagName="АвПУУмен9м1" Descr="alt" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="7" cs="2" z="13"><StackPanel>    <GridSplittered2 Id="pan_НалПУ1" TagName="НалПУ1" Pass="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="100 Сумма налога к доплате за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НалПУ1" TagName="НалПУ1" IsInnerText="True" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="8" cs="2" z="14"><StackPanel>    <GridSplittered2 Id="pan_НалПУ2" TagName="НалПУ2" Pass="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="110 Сумма налога к уменьшению за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НалПУ2" TagName="НалПУ2" IsInnerText="True" restr="-1☻integer☺10☻15" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="9" cs="2" z="15"><StackPanel>    <GridSplittered2 Id="pan_НалПУМин" TagName="НалПУМин" Pass="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="120 Сумма минимального налога, подлежащая уплате"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НалПУМин" TagName="НалПУМин" IsInnerText="True" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2.1.1">
   <GridSplittered2 Id="РасчНал1" TagName="РасчНал1" Required="True" IsExcludable="True" Ref="ref_r11" NameRef="ref_r211" PartName="Раздел 2.1.1">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 2.1.1. Расчет налога, объект налогообложения - доходы"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="101 Код признака применения налоговой ставки"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="priz101" TagName="ПризСтав" restr="-1☻string☺5☻1☺5☻2" StyleName="kpp" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="102 Признак налогоплательщика"/></WrapPanel></Border>
     <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="priz102" TagName="ПризНП" restr="-1☻string☺5☻1☺5☻2" StyleName="kpp" Required="True"/></WrapPanel></Border>
     <Border c="0" r="3" cs="2" z="5"><StackPanel>    <GridSplittered2 Id="Доход1" TagName="Доход" PartName="Сумма полученных доходов нарастающим итогом" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма полученных доходов нарастающим итогом"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="110 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Доход1_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="111 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Доход1_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="112 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Доход1_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="113 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Доход1_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="4" cs="2" z="6"><StackPanel>    <GridSplittered2 Id="Ставка1" TagName="Ставка" PartName="Налоговая ставка, %" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Налоговая ставка, %"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="120 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Ставка1_0" TagName="СтавкаКв" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="121 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Ставка1_1" TagName="СтавкаПг" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="122 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Ставка1_2" TagName="Ставка9м" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="123 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Ставка1_3" TagName="СтавкаНалПер" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="5" cs="2" z="7"><StackPanel>    <GridSplittered2 Id="Исчисл1" TagName="Исчисл" PartName="Сумма исчисленного налога (авансового платежа по налогу)" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма исчисленного налога (авансового платежа по налогу)"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="130 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Исчисл1_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="131 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Исчисл1_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="132 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Исчисл1_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="133 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Исчисл1_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="6" cs="2" z="8"><StackPanel>    <GridSplittered2 Id="УменНал1" TagName="УменНал" PartName="Сумма страховых взносов, выплаченных пособий, уменьшающая сумму налога" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма страховых взносов, выплаченных пособий, уменьшающая сумму налога"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="140 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="УменНал1_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="141 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="УменНал1_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="142 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="УменНал1_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="143 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="УменНал1_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2.1.2">
   <GridSplittered2 Id="РасчТоргСбор" TagName="РасчТоргСбор" IsExcludable="True" Excluded="True" Ref="ref_r211" PartName="Раздел 2.1.2">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 2.1.2. Расчет суммы торгового сбора, уменьшающей сумму налога (авансового платежа по налогу), объект налогообложения - доходы"/></WrapPanel></Border>
     <Border c="0" r="1" cs="2" z="1"><StackPanel>    <GridSplittered2 Id="УплТоргСбор" TagName="УплТоргСбор" PartName="Сумма уплаченного торгового сбора" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма уплаченного торгового сбора"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="150 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="УплТоргСбор_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="151 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="УплТоргСбор_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="152 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="УплТоргСбор_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="153 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="УплТоргСбор_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="2" cs="2" z="2"><StackPanel>    <GridSplittered2 Id="УменТоргСбор" TagName="УменТоргСбор" PartName="Сумма уплаченного торгового сбора, уменьшающая сумму налога" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма уплаченного торгового сбора, уменьшающая сумму налога"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="160 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="УменТоргСбор_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="161 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="УменТоргСбор_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="162 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="УменТоргСбор_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="163 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="УменТоргСбор_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2.2">
   <GridSplittered2 Id="РасчНал2" TagName="РасчНал2" Required="True" IsExcludable="True" Excluded="True" Ref="ref_r12" PartName="Раздел 2.2">
    <cols><col w="400"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел 2.2. Расчет налога, объект налогообложения - доходы, уменьшенные на величину расходов"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="201 Код признака применения налоговой ставки"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="priz201" TagName="ПризСтав" restr="-1☻string☺5☻1☺5☻2" StyleName="kpp" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="230 Сумма убытка, полученного в предыдущем (предыдущих) налоговом периоде"/></WrapPanel></Border>
     <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="ub230" TagName="УбытПред" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="280 Сумма исчисленного минимального налога за налоговый период"/></WrapPanel></Border>
     <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="min280" TagName="ИсчислМин" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     <Border c="0" r="4" cs="2" z="7"><StackPanel>    <GridSplittered2 Id="Доход2" TagName="Доход" PartName="Сумма полученных доходов нарастающим итогом" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма полученных доходов нарастающим итогом"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="210 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Доход2_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="211 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Доход2_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="212 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Доход2_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="213 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Доход2_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="5" cs="2" z="8"><StackPanel>    <GridSplittered2 Id="Расход2" TagName="Расход" PartName="Сумма произведенных расходов нарастающим итогом" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма произведенных расходов нарастающим итогом"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="220 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Расход2_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="221 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Расход2_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="222 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Расход2_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="223 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Расход2_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="6" cs="2" z="9"><StackPanel>    <GridSplittered2 Id="НалБазаУбыт" TagName="НалБазаУбыт" PartName="Налоговая база для исчисления налога (авансового платежа по налогу)" Pass="True" IsExcludable="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Налоговая база для исчисления налога (авансового платежа по налогу)"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="240 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="t240" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="241 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="t241" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="242 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="t242" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="243 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="t243" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="7" cs="2" z="10"><StackPanel>    <GridSplittered2 Id="НалБазаУбытАльт" TagName="НалБазаУбыт1" PartName="Сумма полученного убытка" Pass="True" IsExcludable="True" Excluded="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма полученного убытка"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="250 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="t250" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="251 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="t251" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="252 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="t252" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="253 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="t253" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="8" cs="2" z="11"><StackPanel>    <GridSplittered2 Id="Ставка2" TagName="Ставка" PartName="Налоговая ставка, %" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Налоговая ставка, %"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="260 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="Ставка2_0" TagName="СтавкаКв" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="261 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="Ставка2_1" TagName="СтавкаПг" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="262 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Ставка2_2" TagName="Ставка9м" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="263 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Ставка2_3" TagName="СтавкаНалПер" restr="-1☻decimal☺10☻3☺11☻1☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
     <Border c="0" r="9" cs="2" z="12"><StackPanel>    <GridSplittered2 Id="Исчисл1" TagName="Исчисл" PartName="Сумма исчисленного налога (авансового платежа по налогу)" Required="True">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма исчисленного налога (авансового платежа по налогу)"/></WrapPanel></Border>
      <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="270 за первый квартал"/></WrapPanel></Border>
      <Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="isch2_0" TagName="СумЗаКв" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="271 за полугодие"/></WrapPanel></Border>
      <Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="isch2_1" TagName="СумЗаПг" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="272 за девять месяцев"/></WrapPanel></Border>
      <Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="isch2_2" TagName="СумЗа9м" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="273 за налоговый период"/></WrapPanel></Border>
      <Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="isch2_3" TagName="СумЗаНалПер" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 3">
   <GridSplittered2 Id="ОтчетИсп" TagName="ОтчетИсп" IsExcludable="True" PartName="Раздел 3">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 3. Отчет о целевом использовании имущества (в том числе денежных средств), работ, услуг, полученных в рамках благотворительной деятельности, целевых поступлений, целевого финансирования"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>    <GridSplittered2 Id="ОтчетИспКод" TagName="ОтчетИспКод" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Строка раздела 3">
     <cols><col w="400"/><col w="*"/></cols>
     <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
     <elems>
      <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код вида поступления"/></WrapPanel></Border>
      <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="kod3" TagName="КодПоступ" restr="-1☻string☺1☻3☺4☻[0-9]{3}" StyleName="kpp" Required="True"/></WrapPanel></Border>
      <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Дата поступления денежных средств, иного имущества, работ, услуг"/></WrapPanel></Border>
      <Border c="1" r="1" z="3"><WrapPanel><DateTimeFake Id="dt3" TagName="ДатаПоступ" Required="True"/></WrapPanel></Border>
      <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Стоимость денежных средств, иного имущества, работ, услуг"/></WrapPanel></Border>
      <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="st3" TagName="СтоимПоступ" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo" Required="True"/></WrapPanel></Border>
      <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Срок использования"/></WrapPanel></Border>
      <Border c="1" r="3" z="7"><WrapPanel><DateTimeFake Id="srok3" TagName="СрокИсп"/></WrapPanel></Border>
      <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Стоимость использованных денежных средств, иного имущества, работ, услуг"/></WrapPanel></Border>
      <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="isp3" TagName="СтоимИсп" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
      <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="Стоимость не использованных по назначению денежных средств, иного имущества, работ, услуг"/></WrapPanel></Border>
      <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="neisp3" TagName="СтоимНеИсп" restr="-1☻integer☺10☻15☺7☻0" StyleName="oktmo"/></WrapPanel></Border>
     </elems>
    </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Макет формы «Налоговая декларация по налогу на добычу полезных ископаемых» (КНД 1151054, формат 5.04), форма NoNdpi504. -->
<root width="900">
 <TabControl.Resources>
  <Style Key="w60"><Setter Property="Control.Width" Value="60"/></Style>
  <Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
  <Style Key="w150"><Setter Property="Control.Width" Value="150"/></Style>
  <Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
  <Style Key="hdr"><Setter Property="Control.FontWeight" Value="Bold"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="pr_podp"><item>1 - налогоплательщик (руководитель организации)</item><item>2 - представитель налогоплательщика</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
<GridSplittered2>
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сведения о налогоплательщике" Id="a131" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Дата документа"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><DateTimeFake Id="ДатаДок1" TagName="ДатаДок" Required="True"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="атрибы дока" TagName="Документ" Required="True" PartName="Титульный лист">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Номер корректировки"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НомКорр" TagName="НомКорр" Required="True" StyleName="w60" restr="-1☻string☺3☻3☺4☻[0-9]{1,3}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Налоговый период (код)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="Период" TagName="Период" Required="True" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="ОтчетГод" TagName="ОтчетГод" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Представляется в налоговый орган (код)"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="КодНО" TagName="КодНО" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="По месту нахождения (учета) (код)"/></WrapPanel></Border>
<Border c="1" r="4" z="9"><WrapPanel><RefBoxFake Id="ПоМесту" TagName="ПоМесту" Required="True" CanAC="True" AC="True" StyleName="w60"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" z="4"><WrapPanel><TextBlockFake text="Номер контактного телефона"/></WrapPanel></Border>
<Border c="1" r="3" z="5"><WrapPanel><TextBoxFake Id="Тлф" TagName="Тлф" CanAC="True" AC="True" StyleName="w200" restr="-1☻string☺2☻1☺3☻20"/></WrapPanel></Border>
<Border c="0" r="4" z="6"><WrapPanel><TextBlockFake text="Код по ОКВЭД"/></WrapPanel></Border>
<Border c="1" r="4" z="7"><WrapPanel><RefBoxFake Id="ОКВЭД" TagName="ОКВЭД" StyleName="w100" restr="-1☻string☺3☻8"/></WrapPanel></Border>
<Border c="0" r="5" cs="2" z="8"><StackPanel><GridSplittered2 Id="НПЮЛ" TagName="НПЮЛ" Required="True" PartName="Организация">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование организации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимОрг" TagName="НаимОрг" Required="True" CanAC="True" AC="True" StyleName="w400" restr="-1☻string☺2☻1☺3☻1000"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="инн_id" TagName="ИННЮЛ" Required="True" StyleName="w100" restr="-1☻string☺1☻10☺4☻[0-9]{10}"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="КПП"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><RefBoxFake Id="кпп_id" TagName="КПП" Required="True" CanAC="True" AC="True" StyleName="w100" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="6" cs="2" z="9"><StackPanel><GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True" PartName="Индивидуальный предприниматель">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="инн_id" TagName="ИННФЛ" Required="True" StyleName="w100" restr="-1☻string☺1☻12☺4☻[0-9]{12}"/></WrapPanel></Border>
<Border c="0" r="1" cs="2" z="2"><StackPanel><GridSplittered2 Id="ФИОНП" TagName="ФИО" Required="True">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="Фамилия2" TagName="Фамилия" Required="True" CanAC="True" AC="True" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя2" TagName="Имя" Required="True" CanAC="True" AC="True" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество2" TagName="Отчество" CanAC="True" AC="True" StyleName="w200"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="7" cs="2" z="10"><StackPanel><GridSplittered2 Id="СвРеоргЮЛ" TagName="СвРеоргЮЛ" PartName="Реорганизация">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сведения о реорганизованной (ликвидированной) организации" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Форма реорганизации (ликвидация) (код)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="формРеоргИд" TagName="ФормРеорг" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="ИНН реорганизованной организации"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="инн_реорг" TagName="ИННЮЛ" StyleName="w100" restr="-1☻string☺1☻10☺4☻[0-9]{10}"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="КПП реорганизованной организации"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="кпп_реорг" TagName="КПП" StyleName="w100" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="8" cs="2" z="11"><StackPanel><GridSplittered2 Id="Подписант" TagName="Подписант" Required="True" PartName="Подписант">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Достоверность и полноту сведений подтверждаю" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Признак лица, подписавшего документ"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="ПрПодп" TagName="ПрПодп" Required="True" RefText="pr_podp" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="ФИО" TagName="ФИО">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="Фамилия" TagName="Фамилия" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя" TagName="Имя" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество" TagName="Отчество" StyleName="w200"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" cs="2" z="4"><StackPanel><GridSplittered2 Id="СвПред" TagName="СвПред">
<cols><col w="300"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование документа, подтверждающего полномочия представителя"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимДок" TagName="НаимДок" StyleName="w400"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Наименование организации - представителя"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НаимОргПодпис" TagName="НаимОрг" StyleName="w400"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 1">
<GridSplittered2 Id="razdel1" TagName="СумНалПУ" Required="True" PartName="Раздел 1">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 1. Сумма налога, подлежащая уплате в бюджет" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 Id="parentOktmoMul" TagName="СумПУ" Required="True" PartName="Раздел 1" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации (010)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="tbKbk" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код по ОКТМО (020)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="tbOktmo1" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате в бюджет (030)"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="НалПУ" TagName="НалПУ" Required="True" CanAC="True" AC="True" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 2">
<GridSplittered2 Id="razdel2" TagName="ИсчНалНефт" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 2">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 2. Исчисление суммы налога в отношении нефти" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><StackPanel><GridSplittered2 Id="idRoot" TagName="idRoot2" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk2" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="pokras2" TagName="ПокРасчНал" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Показатели для расчета налога" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="panelOktmo2" TagName="main1" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="oktmo2" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная к уплате"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НалУпл2" TagName="НалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="2" z="2"><StackPanel><GridSplittered2 Id="dobuch2" TagName="ДобНефтУчНедр" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Добыча нефти на участке недр" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Номер лицензии"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="НомЛиц2" TagName="НомЛиц" StyleName="w200" restr="-1☻string☺2☻1☺3☻50"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество добытой нефти, т"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="КолДобНефт2" TagName="КолДобНефт" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" cs="2" z="3"><StackPanel><GridSplittered2 Id="dobzal2" TagName="ДобНефтЗалеж" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Добыча нефти из залежи" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Номер залежи"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="НомЗалеж2" TagName="НомЗалеж" StyleName="w200" restr="-1☻string☺2☻1☺3☻50"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество добытой нефти из залежи, т"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="КолДобНефтЗ2" TagName="КолДобНефтЗ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="3" cs="2" z="5"><StackPanel><GridSplittered2 Id="kolosn2" TagName="КолНефтОсн" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налогового основания"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="КодОсн2" TagName="КодОсн" RefText="КодОснов" Required="True" StyleName="w100" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество добытой нефти по основанию, т"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолНефт2" TagName="КолНефт" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 3">
<GridSplittered2 Id="razdel3" TagName="ИсчНалГаз" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 3">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 3. Исчисление суммы налога в отношении газа горючего природного и газового конденсата" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><StackPanel><GridSplittered2 Id="idRoot" TagName="idRoot3" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk3" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="panelOktmo3" TagName="ПокРасчНал" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Показатели для расчета налога" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="oktmo3" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Код вида добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><RefBoxFake Id="КодДПИ31" TagName="КодДПИ" RefText="КодДпи" Required="True" StyleName="w100" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная к уплате"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="НалИсчисл3" TagName="НалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="4" cs="2" z="7"><StackPanel><GridSplittered2 Id="koldpizal3" TagName="КолДПИЗал" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Количество добытого полезного ископаемого" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Номер лицензии"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="НомЛиц3" TagName="НомЛиц" StyleName="w200" restr="-1☻string☺2☻1☺3☻50"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="КолДПИ3" TagName="КолДПИ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="3" cs="2" z="5"><StackPanel><GridSplittered2 Id="koldpiosn3" TagName="КолДПИЗалОсн" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налогового основания"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="КодОсн3" TagName="КодОсн" RefText="КодОснов" Required="True" StyleName="w100" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество по основанию"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолДПИОсн3" TagName="КолДПИОсн" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 4">
<GridSplittered2 Id="razdel4" TagName="ИсчУплНалНов" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 4">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 4. Исчисление суммы налога по новым морским месторождениям углеводородного сырья" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk4" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="oktmo4" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Код вида добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><RefBoxFake Id="КодДПИ41" TagName="КодДПИ" RefText="КодДпи" Required="True" StyleName="w100" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная (140)"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="НалИсчисл4" TagName="НалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате (150)"/></WrapPanel></Border>
<Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="4.150" TagName="НалУпл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="5" cs="2" z="10"><StackPanel><GridSplittered2 Id="kolpi4" TagName="КолПИНалОсн" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налогового основания"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="КодОсн4" TagName="КодОсн" RefText="КодОснов" Required="True" StyleName="w100" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество по основанию"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолПИ4" TagName="КолПИ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 5">
<GridSplittered2 Id="razdel5" TagName="ИсчУплНалИскл" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 5">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 5. Исчисление суммы налога в отношении добытых полезных ископаемых, за исключением нефти, газа и угля" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><StackPanel><GridSplittered2 Id="idRoot" TagName="idRoot5" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk5" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код вида добытого полезного ископаемого (110)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="5.110" TagName="КодДПИ" RefText="КодДпи" Required="True" StyleName="w100" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="4"><StackPanel><GridSplittered2 Id="panelOktmo5" TagName="oktmo5p" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="oktmo5" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная (150)"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="НалИсчисл5" TagName="НалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате (160)"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="5.160" TagName="НалУпл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="rasch5" TagName="РасчНалУпл">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Расчет налоговой базы" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Выручка от реализации добытого полезного ископаемого, руб."/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="ВырРеалДПИ5" TagName="ВырРеалДПИ" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество реализованного добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="КолРеалДПИ5" TagName="КолРеалДПИ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Налоговая база, руб."/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="НалБаза5" TagName="НалБаза" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="2" z="2"><StackPanel><GridSplittered2 Id="kolpiuch5" TagName="КолПИУчНал" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Количество добытого полезного ископаемого на участке недр" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Номер лицензии"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="НомЛиц5" TagName="НомЛиц" StyleName="w200" restr="-1☻string☺2☻1☺3☻50"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="КолПИ5" TagName="КолПИ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="3" cs="2" z="5"><StackPanel><GridSplittered2 Id="kolpiosn5" TagName="КолПИНалОсн" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налогового основания"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="КодОсн5" TagName="КодОсн" RefText="КодОснов" Required="True" StyleName="w100" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество по основанию"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолПИОсн5" TagName="КолПИОсн" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 6">
<GridSplittered2 Id="razdel6" TagName="СтоимЕдДПИ" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 6">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 6. Расчет стоимости единицы добытого полезного ископаемого" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><StackPanel><GridSplittered2 Id="sumobsch6" TagName="СумРасхДПИОбщ">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Расходы на добычу полезных ископаемых" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Сумма расходов, всего, руб."/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="СумРасхОбщ6" TagName="СумРасхОбщ" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="sumotd6" TagName="СумРасхДПИОтд">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Расходы по видам добытого полезного ископаемого" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Единица измерения (код по ОКЕИ)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="okei6" TagName="ОКЕИ" RefText="okei" Required="True" StyleName="w60" restr="-1☻string☺2☻3☺3☻4"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="sumkod6" TagName="СумРасхДПИКод" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код вида добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kod_dpi_6" TagName="КодДПИ" RefText="КодДпи" Required="True" StyleName="w100" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество добытого полезного ископаемого"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолДПИ6" TagName="КолДПИ" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма расходов, руб."/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="СумРасх6" TagName="СумРасх" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 7">
<GridSplittered2 Id="razdel7" TagName="ИсчУплНалУг" IsExcludable="True" Excluded="True" IsClonable="True" IsDeletable="True" PartName="Раздел 7">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 7. Исчисление суммы налога в отношении угля" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><StackPanel><GridSplittered2 Id="idRoot" TagName="idRoot7" PassHalf="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kbk7" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="oktmo7" TagName="ОКТМО" Required="True" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная (140)"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="ИсчислУчУг7" TagName="НалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате (150)"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="7.150" TagName="НалУпл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="2" z="1"><StackPanel><GridSplittered2 Id="dandpiug7" TagName="ДанДПИУг">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Данные о добытом угле" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Номер лицензии"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="НомЛиц7" TagName="НомЛиц" StyleName="w200" restr="-1☻string☺2☻1☺3☻50"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="dandpiugych7" TagName="ДанДПИУгУч" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код вида угля"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="kod_dpi_71" TagName="КодДПИ" RefText="КодДпи" Required="True" StyleName="w100" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Количество добытого угля, т"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="КолДобУг7" TagName="КолДобУг" restr="-1☻decimal☺10☻15☺11☻3" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Налоговая ставка, руб. за т"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="НалСтав7" TagName="НалСтав" restr="-1☻decimal☺10☻8☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="2" z="2"><StackPanel><GridSplittered2 Id="rasch7" TagName="РасчНалУпл">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Расходы на обеспечение безопасных условий и охраны труда" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Сумма расходов, всего, руб."/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="СумРасхОТ7" TagName="СумРасхОТ" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="rashotper7" TagName="РасхОТПер" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Месяц расходов (01-12)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="МесРасх7" TagName="МесРасх" StyleName="w60" restr="-1☻string☺4☻0[1-9]|1[0-2]"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Сумма расходов на охрану труда за месяц, руб."/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="СумРасхОТПер7" TagName="СумРасхОТПер" restr="-1☻decimal☺10☻15☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Макет формы «Налоговая декларация по налогу на имущество организаций» (КНД 1152026, формат 5.03), форма NoImud503. -->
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
  <ref name="vid_imush"><item>1 - имущество, за исключением указанного по кодам 2, 3 и 4</item><item>2 - объект недвижимого имущества, находящийся на территории разных субъектов Российской Федерации</item><item>3 - имущество, входящее в Единую систему газоснабжения</item><item>4 - имущество, находящееся за пределами Российской Федерации, налог по которому уплачен в иностранном государстве</item></ref>
  <ref name="kod_lgot"><item>2010000 - имущество организаций, освобождаемое от налогообложения по статье 381 Налогового кодекса</item><item>2012000 - льгота, установленная законом субъекта Российской Федерации в виде освобождения от налогообложения</item><item>2012400 - льгота, установленная законом субъекта Российской Федерации в виде понижения налоговой ставки</item><item>2012500 - льгота, установленная законом субъекта Российской Федерации в виде уменьшения суммы налога</item></ref>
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
<GridSplittered2 Id="razdel1" TagName="Раздел1" PassHalf="True" PartName="Раздел 1">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 1. Сумма налога, подлежащая уплате в бюджет" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 Id="parentOktmoMul" TagName="СумНалПУ" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True" PartName="Раздел 1">
<cols><col w="330"/><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код бюджетной классификации (010)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="tbKbk" TagName="КБК" Required="True" StyleName="w200" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код по ОКТМО (020)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="tbOktmo1" TagName="ОКТМО" Required="True" StyleName="w150" restr="-1☻string☺3☻11☺4☻[0-9]{8}|[0-9]{11}"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате в бюджет (030)"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="НалПУ1" TagName="НалПУ1" Pass="True" CanAC="True" AC="False" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная к уменьшению (040)"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="НалПУ2" TagName="НалПУ2" Pass="True" CanAC="True" AC="False" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 2">
<GridSplittered2 Id="oktmoChild2" TagName="РасОбДеятРФ" ZIndex="1" PartName="Раздел 2">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 2. Определение налоговой базы и исчисление суммы налога в отношении подлежащего налогообложению имущества" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="ОКТМО:"/><TextBoxFake Id="lblOktmo" TagName="lblOktmo" Pass="True" AC="True" StyleName="w150"/><TextBlockFake text="КБК:"/><TextBoxFake Id="lbl_kbk" TagName="lbl_kbk" Pass="True" AC="True" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="2" z="2"><StackPanel><GridSplittered2 Id="rasob2" TagName="РасОб" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True" PartName="Раздел 2">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код вида имущества (001)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><RefBoxFake Id="ВидИмущ2" TagName="ВидИмущ" Required="True" RefText="vid_imush" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="1" cs="3" z="2"><StackPanel><GridSplittered2 Id="danras2" TagName="ДанРас">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><StackPanel><GridSplittered2 Id="bl1" TagName="bl1" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Среднегодовая стоимость имущества за налоговый период (150)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake Id="СрГодСтИм2" TagName="СрГодСтИм" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="3" z="1"><StackPanel><GridSplittered2 Id="stoimmes2" TagName="СтоимМес">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Дата"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBlockFake text="Остаточная стоимость"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBlockFake text="в т.ч. стоимость льготируемого имущества"/></WrapPanel></Border>
<Border c="0" r="1" cs="3" z="3"><StackPanel><GridSplittered2 Id="m0101" TagName="ОстСт0101">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.01"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="3" z="4"><StackPanel><GridSplittered2 Id="m0102" TagName="ОстСт0102">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.02"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" cs="3" z="5"><StackPanel><GridSplittered2 Id="m0103" TagName="ОстСт0103">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.03"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="4" cs="3" z="6"><StackPanel><GridSplittered2 Id="m0104" TagName="ОстСт0104">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.04"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="5" cs="3" z="7"><StackPanel><GridSplittered2 Id="m0105" TagName="ОстСт0105">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.05"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="6" cs="3" z="8"><StackPanel><GridSplittered2 Id="m0106" TagName="ОстСт0106">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.06"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="7" cs="3" z="9"><StackPanel><GridSplittered2 Id="m0107" TagName="ОстСт0107">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.07"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="8" cs="3" z="10"><StackPanel><GridSplittered2 Id="m0108" TagName="ОстСт0108">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.08"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="9" cs="3" z="11"><StackPanel><GridSplittered2 Id="m0109" TagName="ОстСт0109">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.09"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="10" cs="3" z="12"><StackPanel><GridSplittered2 Id="m0110" TagName="ОстСт0110">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.10"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="11" cs="3" z="13"><StackPanel><GridSplittered2 Id="m0111" TagName="ОстСт0111">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.11"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="12" cs="3" z="14"><StackPanel><GridSplittered2 Id="m0112" TagName="ОстСт0112">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 01.12"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="13" cs="3" z="15"><StackPanel><GridSplittered2 Id="m3112" TagName="ОстСт3112">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость на 31.12"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ОстСтом" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake TagName="СтЛьгИм" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="14" cs="3" z="16"><StackPanel><GridSplittered2 Id="bl5" TagName="СтОстВс">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Остаточная стоимость основных средств на 31.12 всего (141)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake TagName="СтОстВс" IsInnerText="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="3" z="3"><StackPanel><GridSplittered2 Id="nalper2" TagName="НалПер">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><StackPanel><GridSplittered2 Id="bl2" TagName="bl2" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы / основание (160)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="2КодНалЛьг" TagName="КодНалЛьг" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="t160" TagName="КодНалЛьгОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Среднегодовая стоимость необлагаемого налогом имущества (160)"/></WrapPanel></Border>
<Border c="1" r="1" cs="2" z="4"><WrapPanel><TextBoxFake Id="СрГодСтНеобл2" TagName="СрГодСтНеобл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="5"><WrapPanel><TextBlockFake text="Доля балансовой стоимости объекта (170): числитель / знаменатель"/></WrapPanel></Border>
<Border c="1" r="2" z="6"><WrapPanel><TextBoxFake Id="2ДолСт" TagName="ДолСт" StyleName="w100" restr="-1☻integer☺10☻10"/></WrapPanel></Border>
<Border c="2" r="2" z="7"><WrapPanel><TextBoxFake Id="t180" TagName="ДолСтЗнам" Pass="True" StyleName="w100" restr="-1☻integer☺10☻10"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="3" z="1"><StackPanel><GridSplittered2 Id="bl3" TagName="bl3" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Налоговая база (180)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake Id="НалБаза2" TagName="НалБаза" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде понижения ставки / основание (190)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="2КодЛгПНС" TagName="КодЛгПНС" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="1" z="4"><WrapPanel><TextBoxFake Id="t200" TagName="КодЛгПНСОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="2" z="5"><WrapPanel><TextBlockFake text="Налоговая ставка, % (200)"/></WrapPanel></Border>
<Border c="1" r="2" cs="2" z="6"><WrapPanel><TextBoxFake Id="НалСтав2" TagName="НалСтав" restr="-1☻decimal☺10☻4☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="3" z="2"><StackPanel><GridSplittered2 Id="bl4" TagName="bl4" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Сумма налога за налоговый период (210)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake Id="СумНалИсчисл2" TagName="СумНалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Сумма авансовых платежей, исчисленная за отчетные периоды (220)"/></WrapPanel></Border>
<Border c="1" r="1" cs="2" z="3"><WrapPanel><TextBoxFake Id="t210" TagName="СумАвИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде уменьшения суммы налога / основание (230)"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><RefBoxFake Id="2КодЛгУмен" TagName="КодЛгУмен" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="2" z="6"><WrapPanel><TextBoxFake Id="t240" TagName="КодЛгУменОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="3" z="7"><WrapPanel><TextBlockFake text="Сумма налоговой льготы, уменьшающей сумму налога (240)"/></WrapPanel></Border>
<Border c="1" r="3" cs="2" z="8"><WrapPanel><TextBoxFake Id="СумЛгУмен2" TagName="СумЛгУмен" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="4" z="9"><WrapPanel><TextBlockFake text="Сумма налога, уплаченная за пределами РФ и подлежащая зачету (250)"/></WrapPanel></Border>
<Border c="1" r="4" cs="2" z="10"><WrapPanel><TextBoxFake Id="t230" TagName="СумНалПред" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Раздел 3">
<GridSplittered2 Id="oktmoChild3" TagName="РасОБНедИО" ZIndex="2" PartName="Раздел 3">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Раздел 3. Исчисление суммы налога за налоговый период по объекту недвижимого имущества" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="ОКТМО:"/><TextBoxFake Id="lblOktmo" TagName="lblOktmo" Pass="True" AC="True" StyleName="w150"/><TextBlockFake text="КБК:"/><TextBoxFake Id="lbl_kbk" TagName="lbl_kbk" Pass="True" AC="True" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="2" z="2"><StackPanel><GridSplittered2 Id="rasob3" TagName="РасОб" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True" PartName="Раздел 3">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><StackPanel><GridSplittered2 Id="danras3" TagName="ДанРас">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><StackPanel><GridSplittered2 Id="bl1" TagName="bl1" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы / основание (030)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="3КодНалЛьг" TagName="КодНалЛьг" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="t040_3" TagName="КодНалЛьгОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Доля в праве на объект (040): числитель / знаменатель"/></WrapPanel></Border>
<Border c="1" r="1" z="4"><WrapPanel><TextBoxFake Id="3ДолСт" TagName="ДолСт" StyleName="w100" restr="-1☻integer☺10☻10"/></WrapPanel></Border>
<Border c="2" r="1" z="5"><WrapPanel><TextBoxFake Id="t050" TagName="ДолСтЗнам" Pass="True" StyleName="w100" restr="-1☻integer☺10☻10"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="3" z="1"><StackPanel><GridSplittered2 Id="blKad" TagName="СведСтКад" IsExcludable="True" IsSelectable="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake text="Сведения о кадастровой стоимости" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Кадастровый номер объекта"/></WrapPanel></Border>
<Border c="1" r="1" cs="2" z="2"><WrapPanel><TextBoxFake Id="КадастрНом3" TagName="КадастрНом" StyleName="w200" restr="-1☻string☺2☻1☺3☻100"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Кадастровая стоимость объекта"/></WrapPanel></Border>
<Border c="1" r="2" cs="2" z="4"><WrapPanel><TextBoxFake Id="КадастрСт3" TagName="КадастрСт" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="3" z="2"><StackPanel><GridSplittered2 Id="blInv" TagName="СведСтИнв" IsExcludable="True" IsSelectable="True" Excluded="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake text="Сведения об инвентаризационной стоимости" StyleName="hdr"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Инвентаризационная стоимость объекта"/></WrapPanel></Border>
<Border c="1" r="1" cs="2" z="2"><WrapPanel><TextBoxFake Id="ИнвентСт3" TagName="ИнвентСт" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="3" z="1"><StackPanel><GridSplittered2 Id="nalper3" TagName="НалПер">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><StackPanel><GridSplittered2 Id="bl2" TagName="bl2" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Налоговая база (050)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake Id="НалБаза3" TagName="НалБаза" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Коэффициент К (060): месяцев владения / 12"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="3КоэфК" TagName="КоэфК" StyleName="w100" restr="-1☻integer☺10☻2"/></WrapPanel></Border>
<Border c="2" r="1" z="4"><WrapPanel><TextBoxFake Id="3КоэфК_2" TagName="КоэфКЗнам" Pass="True" StyleName="w100" restr="-1☻integer☺10☻2"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" cs="3" z="1"><StackPanel><GridSplittered2 Id="bl3" TagName="bl3" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде понижения ставки / основание (070)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="3КодЛгПНС" TagName="КодЛгПНС" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="t70" TagName="КодЛгПНСОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Налоговая ставка, % (080)"/></WrapPanel></Border>
<Border c="1" r="1" cs="2" z="4"><WrapPanel><TextBoxFake Id="НалСтав3" TagName="НалСтав" restr="-1☻decimal☺10☻4☺11☻2" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" cs="3" z="2"><StackPanel><GridSplittered2 Id="bl4" TagName="bl4" PassHalf="True">
<cols><col w="330"/><col w="160"/><col w="160"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Сумма налога за налоговый период (090)"/></WrapPanel></Border>
<Border c="1" r="0" cs="2" z="1"><WrapPanel><TextBoxFake Id="СумНалИсчисл3" TagName="СумНалИсчисл" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде уменьшения суммы налога / основание (100)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><RefBoxFake Id="3КодЛгУмен" TagName="КодЛгУмен" RefText="kod_lgot" StyleName="w100"/></WrapPanel></Border>
<Border c="2" r="1" z="4"><WrapPanel><TextBoxFake Id="t120" TagName="КодЛгУменОсн" Pass="True" StyleName="w100"/></WrapPanel></Border>
<Border c="0" r="2" z="5"><WrapPanel><TextBlockFake text="Сумма налоговой льготы, уменьшающей сумму налога (110)"/></WrapPanel></Border>
<Border c="1" r="2" cs="2" z="6"><WrapPanel><TextBoxFake Id="СумЛгУмен3" TagName="СумЛгУмен" restr="-1☻integer☺10☻15" StyleName="w150"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
 </tabs>
</root>

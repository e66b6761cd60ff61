<?xml version="1.0" encoding="utf-8"?>
<!-- Шаблон формы 4-ФСС, формат 0.7 (form_4fss): экспорт F4REPORT в пространстве имен http://fz122.fss.ru -->
<root width="900">
 <TabControl.Resources>
  <Style Key="w60"><Setter Property="Control.Width" Value="60"/></Style>
  <Style Key="w120"><Setter Property="Control.Width" Value="120"/></Style>
  <Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
  <Style Key="w300"><Setter Property="Control.Width" Value="300"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="fss_podp"><item>1 - руководитель организации, индивидуальный предприниматель</item><item>2 - представитель</item></ref>
  <ref name="fss_bud"><item>0 - не является бюджетной организацией</item><item>1 - федеральный бюджет</item><item>2 - бюджет субъекта Российской Федерации</item><item>3 - муниципальный бюджет</item><item>4 - смешанное финансирование</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
<GridSplittered2 TagName="TITLE" Id="title" Required="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="РАСЧЕТ по начисленным и уплаченным страховым взносам (форма 4-ФСС, формат 0.7). Титульный лист"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Регистрационный номер страхователя"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="REG_NUM" TagName="REG_NUM" Required="True" restr="-1☻string☺4☻\d{10}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Код подчиненности"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="KPS_NUM" TagName="KPS_NUM" Required="True" restr="-1☻string☺4☻\d{5}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Номер корректировки"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="NumCorr" TagName="NumCorr" Required="True" restr="-1☻integer☺4☻\d{1,3}" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Отчетный период (код)"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="QUART_NUM" TagName="QUART_NUM" Required="True" restr="-1☻string☺5☻03☺5☻06☺5☻09☺5☻12" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Календарный год"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="YEAR_NUM" TagName="YEAR_NUM" Required="True" restr="-1☻integer☺4☻\d{4}" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Полное наименование организации (Ф.И.О. индивидуального предпринимателя, физического лица)"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="NAME" TagName="NAME" Required="True" restr="-1☻string☺3☻1000" StyleName="w300"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="INN" TagName="INN" Required="True" restr="-1☻string☺4☻\d{10}|\d{12}☺13☻1" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="КПП"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="KPP" TagName="KPP" restr="-1☻string☺4☻\d{4}[0-9A-Z]{2}\d{3}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="ОГРН (ОГРНИП)"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="OGRN" TagName="OGRN" restr="-1☻string☺4☻\d{13}|\d{15}☺14☻1" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Контактный телефон"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="PHONE" TagName="PHONE" restr="-1☻string☺3☻20" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Дата составления расчета"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><DateTimeFake Id="CRE_DATE" TagName="CRE_DATE" Required="True"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Расчет подписан (1 - руководитель, 2 - представитель)"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><RefBoxFake Id="ПрПодп" TagName="ПрПодп" Pass="True" RefText="fss_podp" restr="-1☻string☺4☻1|2" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="13" cs="2" z="25"><StackPanel><GridSplittered2 TagName="ADDR" Id="p1" PassHalf="True" Pass="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Адрес места нахождения (части адреса не должны содержать запятых)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Почтовый индекс"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="a1" TagName="a1" Pass="True" restr="-1☻string☺4☻(\d{6})?" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Субъект РФ"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="a2" TagName="a2" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Район"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="a3" TagName="a3" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Город"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="a5" TagName="a5" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Населенный пункт"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="a6" TagName="a6" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Улица"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="a7" TagName="a7" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Дом, корпус"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="a8" TagName="a8" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Квартира, офис"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="a9" TagName="a9" Pass="True" restr="-1☻string☺4☻[^,]*" StyleName="w200"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="14" cs="2" z="26"><StackPanel><GridSplittered2 TagName="BUDJ" Id="tag_another" PassHalf="True" Pass="True" Required="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сведения о бюджетной организации"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Бюджетная организация (0 - нет; 1, 2, 3, 4 - источник финансирования)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="bud" TagName="bud" Required="True" Pass="True" RefText="fss_bud" restr="-1☻string☺4☻[0-4]" StyleName="w60"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 1">
<GridSplittered2 TagName="F4INF1" Id="tabl1" NameRef="F4INF1" Required="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел I. Таблица 1. Расчеты по обязательному социальному страхованию на случай временной нетрудоспособности и в связи с материнством"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Задолженность за страхователем на начало периода (в т.ч. недоимка)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="S2R1" TagName="S2R1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 2. Начислено к уплате страховых взносов: всего с начала расчетного периода"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="S2R3" TagName="S2R3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 2. за 1-й месяц последних трех месяцев"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="Ch1" TagName="Ch1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 2. за 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="Ch2" TagName="Ch2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 2. за 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="Ch3" TagName="Ch3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 2. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="last3_1" TagName="last3_1" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 2. Итого"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="sum2" TagName="sum2" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 3. Начислено страховых взносов по актам проверок"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="S2R2" TagName="S2R2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 4. Не принято к зачету расходов: с начала периода"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="N0" TagName="N0" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 4. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="N1" TagName="N1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Стр. 4. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="N2" TagName="N2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Стр. 4. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="N3" TagName="N3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Стр. 4. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="last3_2" TagName="last3_2" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Стр. 4. Итого"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="sum3" TagName="sum3" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Стр. 5. Получено от территориального органа Фонда в возмещение расходов: с начала периода"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="NRe0" TagName="NRe0" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Стр. 5. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="NRe1" TagName="NRe1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="17" z="33"><WrapPanel><TextBlockFake text="Стр. 5. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="17" z="34"><WrapPanel><TextBoxFake Id="NRe2" TagName="NRe2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="18" z="35"><WrapPanel><TextBlockFake text="Стр. 5. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="18" z="36"><WrapPanel><TextBoxFake Id="S2R13" TagName="S2R13" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="19" z="37"><WrapPanel><TextBlockFake text="Стр. 5. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="19" z="38"><WrapPanel><TextBoxFake Id="last3_3" TagName="last3_3" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="20" z="39"><WrapPanel><TextBlockFake text="Стр. 5. Итого"/></WrapPanel></Border>
<Border c="1" r="20" z="40"><WrapPanel><TextBoxFake Id="sum5" TagName="sum5" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="21" z="41"><WrapPanel><TextBlockFake text="Стр. 6. Возвращено излишне уплаченных страховых взносов: с начала периода"/></WrapPanel></Border>
<Border c="1" r="21" z="42"><WrapPanel><TextBoxFake Id="S2F0" TagName="S2F0" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="22" z="43"><WrapPanel><TextBlockFake text="Стр. 6. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="22" z="44"><WrapPanel><TextBoxFake Id="S2F1" TagName="S2F1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="23" z="45"><WrapPanel><TextBlockFake text="Стр. 6. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="23" z="46"><WrapPanel><TextBoxFake Id="S2F2" TagName="S2F2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="24" z="47"><WrapPanel><TextBlockFake text="Стр. 6. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="24" z="48"><WrapPanel><TextBoxFake Id="S2R16" TagName="S2R16" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="25" z="49"><WrapPanel><TextBlockFake text="Стр. 6. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="25" z="50"><WrapPanel><TextBoxFake Id="last3_4" TagName="last3_4" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="26" z="51"><WrapPanel><TextBlockFake text="Стр. 6. Итого"/></WrapPanel></Border>
<Border c="1" r="26" z="52"><WrapPanel><TextBoxFake Id="sum6" TagName="sum6" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="27" z="53"><WrapPanel><TextBlockFake text="Стр. 7. Начислено пеней и штрафов"/></WrapPanel></Border>
<Border c="1" r="27" z="54"><WrapPanel><TextBoxFake Id="S2N" TagName="S2N" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="28" z="55"><WrapPanel><TextBlockFake text="Стр. 8. Всего (стр. 1 + ... + 7)"/></WrapPanel></Border>
<Border c="1" r="28" z="56"><WrapPanel><TextBoxFake Id="sum8" TagName="sum8" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="29" z="57"><WrapPanel><TextBlockFake text="Стр. 12. Задолженность за территориальным органом Фонда на начало периода"/></WrapPanel></Border>
<Border c="1" r="29" z="58"><WrapPanel><TextBoxFake Id="S2R19" TagName="S2R19" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="30" z="59"><WrapPanel><TextBlockFake text="Стр. 15. Расходы на цели обязательного социального страхования: с начала периода"/></WrapPanel></Border>
<Border c="1" r="30" z="60"><WrapPanel><TextBoxFake Id="S2R21" TagName="S2R21" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="31" z="61"><WrapPanel><TextBlockFake text="Стр. 15. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="31" z="62"><WrapPanel><TextBoxFake Id="Re1" TagName="Re1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="32" z="63"><WrapPanel><TextBlockFake text="Стр. 15. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="32" z="64"><WrapPanel><TextBoxFake Id="Re2" TagName="Re2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="33" z="65"><WrapPanel><TextBlockFake text="Стр. 15. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="33" z="66"><WrapPanel><TextBoxFake Id="Re3" TagName="Re3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="34" z="67"><WrapPanel><TextBlockFake text="Стр. 15. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="34" z="68"><WrapPanel><TextBoxFake Id="last15" TagName="last15" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="35" z="69"><WrapPanel><TextBlockFake text="Стр. 15. Итого"/></WrapPanel></Border>
<Border c="1" r="35" z="70"><WrapPanel><TextBoxFake Id="sum15" TagName="sum15" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="36" z="71"><WrapPanel><TextBlockFake text="Стр. 16. Перечислено страхователем: с начала периода"/></WrapPanel></Border>
<Border c="1" r="36" z="72"><WrapPanel><TextBoxFake Id="S2R27" TagName="S2R27" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="37" z="73"><WrapPanel><TextBlockFake text="Стр. 16. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="37" z="74"><WrapPanel><TextBoxFake Id="S2R29" TagName="S2R29" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="38" z="75"><WrapPanel><TextBlockFake text="Стр. 16. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="38" z="76"><WrapPanel><TextBoxFake Id="S2R30" TagName="S2R30" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="39" z="77"><WrapPanel><TextBlockFake text="Стр. 16. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="39" z="78"><WrapPanel><TextBoxFake Id="S2R26" TagName="S2R26" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="40" z="79"><WrapPanel><TextBlockFake text="Стр. 16. за последние три месяца (итог)"/></WrapPanel></Border>
<Border c="1" r="40" z="80"><WrapPanel><TextBoxFake Id="sum1_16" TagName="sum1_16" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="41" z="81"><WrapPanel><TextBlockFake text="Стр. 16. Итого"/></WrapPanel></Border>
<Border c="1" r="41" z="82"><WrapPanel><TextBoxFake Id="sum1_16_full" TagName="sum1_16_full" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="42" z="83"><WrapPanel><TextBlockFake text="Стр. 17. Списана задолженность страхователя"/></WrapPanel></Border>
<Border c="1" r="42" z="84"><WrapPanel><TextBoxFake Id="S2R32" TagName="S2R32" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="43" z="85"><WrapPanel><TextBlockFake text="Стр. 18. Всего (стр. 12 + 15 + 16 + 17)"/></WrapPanel></Border>
<Border c="1" r="43" z="86"><WrapPanel><TextBoxFake Id="sum18" TagName="sum18" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="44" z="87"><WrapPanel><TextBlockFake text="Стр. 19. Задолженность за страхователем на конец периода"/></WrapPanel></Border>
<Border c="1" r="44" z="88"><WrapPanel><TextBoxFake Id="InsDebt" TagName="InsDebt" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="45" z="89"><WrapPanel><TextBlockFake text="Код тарифа"/></WrapPanel></Border>
<Border c="1" r="45" z="90"><WrapPanel><TextBoxFake Id="TaxType" TagName="TaxType" restr="-1☻string☺4☻\d{3}" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="46" z="91"><WrapPanel><TextBlockFake text="Код по ОКВЭД (обязателен при коде тарифа 121, 151)"/></WrapPanel></Border>
<Border c="1" r="46" z="92"><WrapPanel><TextBoxFake Id="OKVED1" TagName="OKVED" restr="-1☻string☺4☻\d{2}(\.\d{1,2}){0,2}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="47" cs="2" z="93"><WrapPanel><TextBlockFake text="Платежные поручения (стр. 16)"/></WrapPanel></Border>
<Border c="0" r="48" cs="2" z="94"><StackPanel><GridSplittered2 TagName="PAYM_ORDER" Id="po1" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Номер платежного поручения"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="NUM" restr="-1☻string☺4☻[0-9]{1,10}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Дата платежного поручения"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><DateTimeFake Id="DT" TagName="DT"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="SUM" TagName="SUM" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 2">
<GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел I. Таблица 2. Расходы по обязательному социальному страхованию"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="S3R1C2" TagName="S3R1C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 1, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="S3R1C3" TagName="S3R1C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 3, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="S3R3C2" TagName="S3R3C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 3, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="S3R3C3" TagName="S3R3C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 4, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="S3R4C2" TagName="S3R4C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 4, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="S3R4C3" TagName="S3R4C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 5, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="S3R5C2" TagName="S3R5C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 6, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="S3R6C2" TagName="S3R6C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 7, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="S3R7C2" TagName="S3R7C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 7, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="S3R7C3" TagName="S3R7C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Стр. 8, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="S3R8C2" TagName="S3R8C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Стр. 8, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="S3R8C3" TagName="S3R8C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Стр. 9, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="S3R9C2" TagName="S3R9C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Стр. 11, гр. 2 (число дней, выплат, пособий)"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="S3R11C2" TagName="S3R11C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Стр. 11, гр. 3 (расходы)"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="S3R11C3" TagName="S3R11C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Итого, гр. 2"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="sum15_4" TagName="sum15_4" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="17" z="33"><WrapPanel><TextBlockFake text="Итого, гр. 3"/></WrapPanel></Border>
<Border c="1" r="17" z="34"><WrapPanel><TextBoxFake Id="sum15_5" TagName="sum15_5" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 3, 4">
<GridSplittered2>
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><StackPanel><GridSplittered2 TagName="T3" Id="panel3" PassHalf="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел I. Таблица 3. Расчет базы для начисления страховых взносов"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Сумма выплат и иных вознаграждений: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="S1" TagName="S1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 1. Сумма выплат и иных вознаграждений: 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="S1_1" TagName="S1_1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 1. Сумма выплат и иных вознаграждений: 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="S1_2" TagName="S1_2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 1. Сумма выплат и иных вознаграждений: 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="S1_3" TagName="S1_3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 2. Суммы, не подлежащие обложению: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="S2" TagName="S2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 2. Суммы, не подлежащие обложению: 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="S2_1" TagName="S2_1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 2. Суммы, не подлежащие обложению: 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="S2_2" TagName="S2_2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 2. Суммы, не подлежащие обложению: 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="S2_3" TagName="S2_3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 3. Сумма, превышающая предельную величину базы: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="S4" TagName="S4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 3. Сумма, превышающая предельную величину базы: 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="S4_1" TagName="S4_1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Стр. 3. Сумма, превышающая предельную величину базы: 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="S4_2" TagName="S4_2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Стр. 3. Сумма, превышающая предельную величину базы: 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="S4_3" TagName="S4_3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Стр. 4. База для начисления страховых взносов: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="dif3_3" TagName="dif3_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Стр. 4. База для начисления страховых взносов: 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="dif3_4" TagName="dif3_4" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Стр. 4. База для начисления страховых взносов: 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="dif3_5" TagName="dif3_5" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Стр. 4. База для начисления страховых взносов: 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="dif3_6" TagName="dif3_6" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 TagName="T4" Id="p473" PassHalf="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Таблица 4. Расчет соответствия условий на право применения пониженного тарифа (информационные технологии)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Сумма доходов, всего"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="IT_PRF_ALL" TagName="IT_PRF_ALL" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 2. Сумма доходов от деятельности в области информационных технологий"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="IT_PRF_SPC" TagName="IT_PRF_SPC" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 3. Доля доходов, %"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="sum4_3" TagName="sum4_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 4. Сумма доходов, всего (за предыдущий период)"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="IT2PRF_ALL" TagName="IT2PRF_ALL" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 5. Сумма доходов от деятельности в области информационных технологий (за предыдущий период)"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="IT2PRF_SPC" TagName="IT2PRF_SPC" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 6. Доля доходов, %"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="sum4_4" TagName="sum4_4" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="2" z="2"><StackPanel><GridSplittered2 TagName="T41" Id="p514" PassHalf="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Таблица 4.1. Расчет соответствия условий на право применения пониженного тарифа (основной вид деятельности)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Сумма доходов, всего"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="OKV_S1" TagName="OKV_S1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 2. Сумма доходов от основного вида экономической деятельности"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="OKV_S2" TagName="OKV_S2" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 3. Доля доходов от основного вида деятельности, %"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="sum41" TagName="sum41" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="3" z="3"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Расчет соответствия условий на право применения пониженного тарифа (некоммерческие организации)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Сумма доходов, всего (предыдущий период)"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="CUL_SP1" TagName="CUL_SP1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 2. Сумма доходов в виде целевых поступлений"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="CUL_SP2" TagName="CUL_SP2" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 3. Сумма доходов в виде грантов"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="CUL_SP3" TagName="CUL_SP3" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 4. Сумма доходов от основной деятельности"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="CUL_SP4" TagName="CUL_SP4" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 5. Доля доходов, % (предыдущий период)"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="sum42_3" TagName="sum42_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 6. Сумма доходов, всего (текущий период)"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="CUL_S1" TagName="CUL_S1" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 7. Сумма доходов в виде целевых поступлений"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="CUL_S2" TagName="CUL_S2" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 8. Сумма доходов в виде грантов"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="CUL_S3" TagName="CUL_S3" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 9. Сумма доходов от основной деятельности"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="CUL_S4" TagName="CUL_S4" ValueDefault="0" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 10. Доля доходов, % (текущий период)"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="sum42_4" TagName="sum42_4" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="4" z="4"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Суммы выплат (гр. 6–9)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Сумма выплат: всего"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="S" TagName="S" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Итог гр. 6"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="sum43_6" TagName="sum43_6" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Сумма выплат: 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="S1a" TagName="S1a" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Итог гр. 7"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="sum43_7" TagName="sum43_7" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Сумма выплат: 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="S2a" TagName="S2a" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Итог гр. 8"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="sum43_8" TagName="sum43_8" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Сумма выплат: 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="S3" TagName="S3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Итог гр. 9"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="sum43_9" TagName="sum43_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Иностранные работники">
<GridSplittered2 TagName="INOST_LIST" Id="tab4" PassHalf="True" Ref="F4INF1" ZIndex="1" IsExcludable="True" Excluded="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Сведения об иностранных гражданах и лицах без гражданства, временно пребывающих в Российской Федерации"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 TagName="F4INOST" Id="F4INOST" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Ф.И.О."/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="FIO" restr="-1☻string☺3☻200" StyleName="w200"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake TagName="INN" restr="-1☻string☺4☻(\d{12})?" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="СНИЛС"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake TagName="SNILS" restr="-1☻string☺4☻(\d{11})?" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Гражданство (код страны)"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake TagName="GRAJD" restr="-1☻string☺4☻(\d{3})?" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Сумма выплат: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="4" z="9"><WrapPanel><TextBoxFake TagName="SUM_ALL" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="1-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="11"><WrapPanel><TextBoxFake TagName="SUM1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="12"><WrapPanel><TextBlockFake text="2-й месяц"/></WrapPanel></Border>
<Border c="1" r="6" z="13"><WrapPanel><TextBoxFake TagName="SUM2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="14"><WrapPanel><TextBlockFake text="3-й месяц"/></WrapPanel></Border>
<Border c="1" r="7" z="15"><WrapPanel><TextBoxFake TagName="SUM3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 5">
<GridSplittered2 TagName="T5" Id="tab5" PassHalf="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел I. Таблица 5. Расшифровка показателей"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1, гр. 3"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="T5R1C3" TagName="T5R1C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 1, гр. 4"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="T5R1C4" TagName="T5R1C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 1, гр. 5"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="T5R1C5" TagName="T5R1C5" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 1, гр. 6"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="T5R1C6" TagName="T5R1C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 1, гр. 7"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="T5R1C7" TagName="T5R1C7" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 1, гр. 8"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="T5R1C8" TagName="T5R1C8" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 1, гр. 9"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="T5R1C9" TagName="T5R1C9" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 1, гр. 10"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="T5R1C10" TagName="T5R1C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 1, гр. 11"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="T5R1C11" TagName="T5R1C11" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 1, гр. 12"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="T5R1C12" TagName="T5R1C12" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Стр. 1, гр. 14"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="T5R1C14" TagName="T5R1C14" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Стр. 1, гр. 15"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="T5R1C15" TagName="T5R1C15" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Стр. 1, гр. 16"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="T5R1C16" TagName="T5R1C16" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Стр. 1, гр. 17"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="T5R1C17" TagName="T5R1C17" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Стр. 1, гр. 18"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="T5R1C18" TagName="T5R1C18" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Стр. 1, гр. 19"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="T5R1C19" TagName="T5R1C19" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="17" z="33"><WrapPanel><TextBlockFake text="Стр. 1, гр. 20"/></WrapPanel></Border>
<Border c="1" r="17" z="34"><WrapPanel><TextBoxFake Id="T5R1C20" TagName="T5R1C20" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="18" z="35"><WrapPanel><TextBlockFake text="Стр. 1, гр. 21"/></WrapPanel></Border>
<Border c="1" r="18" z="36"><WrapPanel><TextBoxFake Id="T5R1C21" TagName="T5R1C21" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="19" z="37"><WrapPanel><TextBlockFake text="Стр. 1, гр. 22"/></WrapPanel></Border>
<Border c="1" r="19" z="38"><WrapPanel><TextBoxFake Id="T5R1C22" TagName="T5R1C22" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="20" z="39"><WrapPanel><TextBlockFake text="Стр. 2, гр. 3"/></WrapPanel></Border>
<Border c="1" r="20" z="40"><WrapPanel><TextBoxFake Id="T5R2C3" TagName="T5R2C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="21" z="41"><WrapPanel><TextBlockFake text="Стр. 2, гр. 4"/></WrapPanel></Border>
<Border c="1" r="21" z="42"><WrapPanel><TextBoxFake Id="T5R2C4" TagName="T5R2C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="22" z="43"><WrapPanel><TextBlockFake text="Стр. 2, гр. 5"/></WrapPanel></Border>
<Border c="1" r="22" z="44"><WrapPanel><TextBoxFake Id="T5R2C5" TagName="T5R2C5" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="23" z="45"><WrapPanel><TextBlockFake text="Стр. 2, гр. 6"/></WrapPanel></Border>
<Border c="1" r="23" z="46"><WrapPanel><TextBoxFake Id="T5R2C6" TagName="T5R2C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="24" z="47"><WrapPanel><TextBlockFake text="Стр. 2, гр. 9"/></WrapPanel></Border>
<Border c="1" r="24" z="48"><WrapPanel><TextBoxFake Id="T5R2C9" TagName="T5R2C9" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="25" z="49"><WrapPanel><TextBlockFake text="Стр. 2, гр. 10"/></WrapPanel></Border>
<Border c="1" r="25" z="50"><WrapPanel><TextBoxFake Id="T5R2C10" TagName="T5R2C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="26" z="51"><WrapPanel><TextBlockFake text="Стр. 2, гр. 11"/></WrapPanel></Border>
<Border c="1" r="26" z="52"><WrapPanel><TextBoxFake Id="T5R2C11" TagName="T5R2C11" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="27" z="53"><WrapPanel><TextBlockFake text="Стр. 2, гр. 12"/></WrapPanel></Border>
<Border c="1" r="27" z="54"><WrapPanel><TextBoxFake Id="T5R2C12" TagName="T5R2C12" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="28" z="55"><WrapPanel><TextBlockFake text="Стр. 2, гр. 14"/></WrapPanel></Border>
<Border c="1" r="28" z="56"><WrapPanel><TextBoxFake Id="T5R2C14" TagName="T5R2C14" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="29" z="57"><WrapPanel><TextBlockFake text="Стр. 2, гр. 16"/></WrapPanel></Border>
<Border c="1" r="29" z="58"><WrapPanel><TextBoxFake Id="T5R2C16" TagName="T5R2C16" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="30" z="59"><WrapPanel><TextBlockFake text="Стр. 2, гр. 20"/></WrapPanel></Border>
<Border c="1" r="30" z="60"><WrapPanel><TextBoxFake Id="T5R2C20" TagName="T5R2C20" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="31" z="61"><WrapPanel><TextBlockFake text="Стр. 2, гр. 22"/></WrapPanel></Border>
<Border c="1" r="31" z="62"><WrapPanel><TextBoxFake Id="T5R2C22" TagName="T5R2C22" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="32" z="63"><WrapPanel><TextBlockFake text="Стр. 3, гр. 4"/></WrapPanel></Border>
<Border c="1" r="32" z="64"><WrapPanel><TextBoxFake Id="T5R3C4" TagName="T5R3C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="33" z="65"><WrapPanel><TextBlockFake text="Стр. 3, гр. 6"/></WrapPanel></Border>
<Border c="1" r="33" z="66"><WrapPanel><TextBoxFake Id="T5R3C6" TagName="T5R3C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="34" z="67"><WrapPanel><TextBlockFake text="Стр. 3, гр. 10"/></WrapPanel></Border>
<Border c="1" r="34" z="68"><WrapPanel><TextBoxFake Id="T5R3C10" TagName="T5R3C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="35" z="69"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 3"/></WrapPanel></Border>
<Border c="1" r="35" z="70"><WrapPanel><TextBoxFake Id="T5R31C3" TagName="T5R31C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="36" z="71"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 4"/></WrapPanel></Border>
<Border c="1" r="36" z="72"><WrapPanel><TextBoxFake Id="T5R31C4" TagName="T5R31C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="37" z="73"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 5"/></WrapPanel></Border>
<Border c="1" r="37" z="74"><WrapPanel><TextBoxFake Id="T5R31C5" TagName="T5R31C5" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="38" z="75"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 6"/></WrapPanel></Border>
<Border c="1" r="38" z="76"><WrapPanel><TextBoxFake Id="T5R31C6" TagName="T5R31C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="39" z="77"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 9"/></WrapPanel></Border>
<Border c="1" r="39" z="78"><WrapPanel><TextBoxFake Id="T5R31C9" TagName="T5R31C9" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="40" z="79"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 10"/></WrapPanel></Border>
<Border c="1" r="40" z="80"><WrapPanel><TextBoxFake Id="T5R31C10" TagName="T5R31C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="41" z="81"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 14"/></WrapPanel></Border>
<Border c="1" r="41" z="82"><WrapPanel><TextBoxFake Id="T5R31C14" TagName="T5R31C14" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="42" z="83"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 16"/></WrapPanel></Border>
<Border c="1" r="42" z="84"><WrapPanel><TextBoxFake Id="T5R31C16" TagName="T5R31C16" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="43" z="85"><WrapPanel><TextBlockFake text="Стр. 3.1, гр. 20"/></WrapPanel></Border>
<Border c="1" r="43" z="86"><WrapPanel><TextBoxFake Id="T5R31C20" TagName="T5R31C20" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="44" z="87"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 3"/></WrapPanel></Border>
<Border c="1" r="44" z="88"><WrapPanel><TextBoxFake Id="T5R32C3" TagName="T5R32C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="45" z="89"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 4"/></WrapPanel></Border>
<Border c="1" r="45" z="90"><WrapPanel><TextBoxFake Id="T5R32C4" TagName="T5R32C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="46" z="91"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 5"/></WrapPanel></Border>
<Border c="1" r="46" z="92"><WrapPanel><TextBoxFake Id="T5R32C5" TagName="T5R32C5" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="47" z="93"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 6"/></WrapPanel></Border>
<Border c="1" r="47" z="94"><WrapPanel><TextBoxFake Id="T5R32C6" TagName="T5R32C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="48" z="95"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 9"/></WrapPanel></Border>
<Border c="1" r="48" z="96"><WrapPanel><TextBoxFake Id="T5R32C9" TagName="T5R32C9" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="49" z="97"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 10"/></WrapPanel></Border>
<Border c="1" r="49" z="98"><WrapPanel><TextBoxFake Id="T5R32C10" TagName="T5R32C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="50" z="99"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 14"/></WrapPanel></Border>
<Border c="1" r="50" z="100"><WrapPanel><TextBoxFake Id="T5R32C14" TagName="T5R32C14" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="51" z="101"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 16"/></WrapPanel></Border>
<Border c="1" r="51" z="102"><WrapPanel><TextBoxFake Id="T5R32C16" TagName="T5R32C16" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="52" z="103"><WrapPanel><TextBlockFake text="Стр. 3.2, гр. 20"/></WrapPanel></Border>
<Border c="1" r="52" z="104"><WrapPanel><TextBoxFake Id="T5R32C20" TagName="T5R32C20" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="53" z="105"><WrapPanel><TextBlockFake text="Стр. 4, гр. 3"/></WrapPanel></Border>
<Border c="1" r="53" z="106"><WrapPanel><TextBoxFake Id="T5R4C3" TagName="T5R4C3" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="54" z="107"><WrapPanel><TextBlockFake text="Стр. 4, гр. 4"/></WrapPanel></Border>
<Border c="1" r="54" z="108"><WrapPanel><TextBoxFake Id="T5R4C4" TagName="T5R4C4" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="55" z="109"><WrapPanel><TextBlockFake text="Стр. 4, гр. 5"/></WrapPanel></Border>
<Border c="1" r="55" z="110"><WrapPanel><TextBoxFake Id="T5R4C5" TagName="T5R4C5" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="56" z="111"><WrapPanel><TextBlockFake text="Стр. 4, гр. 6"/></WrapPanel></Border>
<Border c="1" r="56" z="112"><WrapPanel><TextBoxFake Id="T5R4C6" TagName="T5R4C6" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="57" z="113"><WrapPanel><TextBlockFake text="Стр. 4, гр. 9"/></WrapPanel></Border>
<Border c="1" r="57" z="114"><WrapPanel><TextBoxFake Id="T5R4C9" TagName="T5R4C9" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="58" z="115"><WrapPanel><TextBlockFake text="Стр. 4, гр. 10"/></WrapPanel></Border>
<Border c="1" r="58" z="116"><WrapPanel><TextBoxFake Id="T5R4C10" TagName="T5R4C10" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="59" z="117"><WrapPanel><TextBlockFake text="Стр. 4, гр. 14"/></WrapPanel></Border>
<Border c="1" r="59" z="118"><WrapPanel><TextBoxFake Id="T5R4C14" TagName="T5R4C14" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="60" z="119"><WrapPanel><TextBlockFake text="Стр. 4, гр. 16"/></WrapPanel></Border>
<Border c="1" r="60" z="120"><WrapPanel><TextBoxFake Id="T5R4C16" TagName="T5R4C16" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="61" z="121"><WrapPanel><TextBlockFake text="Стр. 4, гр. 20"/></WrapPanel></Border>
<Border c="1" r="61" z="122"><WrapPanel><TextBoxFake Id="T5R4C20" TagName="T5R4C20" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="62" z="123"><WrapPanel><TextBlockFake text="Стр. 5, гр. 1"/></WrapPanel></Border>
<Border c="1" r="62" z="124"><WrapPanel><TextBoxFake Id="T5R5C" TagName="T5R5C" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="63" z="125"><WrapPanel><TextBlockFake text="Стр. 5, гр. 2"/></WrapPanel></Border>
<Border c="1" r="63" z="126"><WrapPanel><TextBoxFake Id="T5R5C2" TagName="T5R5C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="64" z="127"><WrapPanel><TextBlockFake text="Стр. 6, гр. 2"/></WrapPanel></Border>
<Border c="1" r="64" z="128"><WrapPanel><TextBoxFake Id="T5R6C2" TagName="T5R6C2" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Итоги таблицы 5 (рассчитываются)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Итоговый показатель .31"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="sum5_31" TagName="sum5_31" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Итоговый показатель .41"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="sum5_41" TagName="sum5_41" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Итоговый показатель .51"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="sum5_51" TagName="sum5_51" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Итоговый показатель .32"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="sum5_32" TagName="sum5_32" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Итоговый показатель .42"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="sum5_42" TagName="sum5_42" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Итоговый показатель .52"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="sum5_52" TagName="sum5_52" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Итоговый показатель .73"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="sum5_73" TagName="sum5_73" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Итоговый показатель .83"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="sum5_83" TagName="sum5_83" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Итоговый показатель .10.3"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="sum5_10_3" TagName="sum5_10_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Итоговый показатель .11.3"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="sum5_11_3" TagName="sum5_11_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Итоговый показатель .16.3"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="sum5_16_3" TagName="sum5_16_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Итоговый показатель .17.3"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="sum5_17_3" TagName="sum5_17_3" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Итоговый показатель .33"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="sum5_33" TagName="sum5_33" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Итоговый показатель .43"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="sum5_43" TagName="sum5_43" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Итоговый показатель .53"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="sum5_53" TagName="sum5_53" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Итоговый показатель .34"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="sum5_34" TagName="sum5_34" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="17" z="33"><WrapPanel><TextBlockFake text="Итоговый показатель .44"/></WrapPanel></Border>
<Border c="1" r="17" z="34"><WrapPanel><TextBoxFake Id="sum5_44" TagName="sum5_44" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="18" z="35"><WrapPanel><TextBlockFake text="Итоговый показатель .54"/></WrapPanel></Border>
<Border c="1" r="18" z="36"><WrapPanel><TextBoxFake Id="sum5_54" TagName="sum5_54" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="19" z="37"><WrapPanel><TextBlockFake text="Итоговый показатель .35"/></WrapPanel></Border>
<Border c="1" r="19" z="38"><WrapPanel><TextBoxFake Id="sum5_35" TagName="sum5_35" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="20" z="39"><WrapPanel><TextBlockFake text="Итоговый показатель .45"/></WrapPanel></Border>
<Border c="1" r="20" z="40"><WrapPanel><TextBoxFake Id="sum5_45" TagName="sum5_45" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="21" z="41"><WrapPanel><TextBlockFake text="Итоговый показатель .55"/></WrapPanel></Border>
<Border c="1" r="21" z="42"><WrapPanel><TextBoxFake Id="sum5_55" TagName="sum5_55" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="22" z="43"><WrapPanel><TextBlockFake text="Итоговый показатель .36"/></WrapPanel></Border>
<Border c="1" r="22" z="44"><WrapPanel><TextBoxFake Id="sum5_36" TagName="sum5_36" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="23" z="45"><WrapPanel><TextBlockFake text="Итоговый показатель .46"/></WrapPanel></Border>
<Border c="1" r="23" z="46"><WrapPanel><TextBoxFake Id="sum5_46" TagName="sum5_46" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="24" z="47"><WrapPanel><TextBlockFake text="Итоговый показатель .56"/></WrapPanel></Border>
<Border c="1" r="24" z="48"><WrapPanel><TextBoxFake Id="sum5_56" TagName="sum5_56" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="25" z="49"><WrapPanel><TextBlockFake text="Итоговый показатель .39"/></WrapPanel></Border>
<Border c="1" r="25" z="50"><WrapPanel><TextBoxFake Id="sum5_39" TagName="sum5_39" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="26" z="51"><WrapPanel><TextBlockFake text="Итоговый показатель .59"/></WrapPanel></Border>
<Border c="1" r="26" z="52"><WrapPanel><TextBoxFake Id="sum5_59" TagName="sum5_59" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="27" z="53"><WrapPanel><TextBlockFake text="Итоговый показатель .69"/></WrapPanel></Border>
<Border c="1" r="27" z="54"><WrapPanel><TextBoxFake Id="sum5_69" TagName="sum5_69" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="28" z="55"><WrapPanel><TextBlockFake text="Итоговый показатель .89"/></WrapPanel></Border>
<Border c="1" r="28" z="56"><WrapPanel><TextBoxFake Id="sum5_89" TagName="sum5_89" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="29" z="57"><WrapPanel><TextBlockFake text="Итоговый показатель .99"/></WrapPanel></Border>
<Border c="1" r="29" z="58"><WrapPanel><TextBoxFake Id="sum5_99" TagName="sum5_99" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="30" z="59"><WrapPanel><TextBlockFake text="Итоговый показатель .11.9"/></WrapPanel></Border>
<Border c="1" r="30" z="60"><WrapPanel><TextBoxFake Id="sum5_11_9" TagName="sum5_11_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="31" z="61"><WrapPanel><TextBlockFake text="Итоговый показатель .15.9"/></WrapPanel></Border>
<Border c="1" r="31" z="62"><WrapPanel><TextBoxFake Id="sum5_15_9" TagName="sum5_15_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="32" z="63"><WrapPanel><TextBlockFake text="Итоговый показатель .17.9"/></WrapPanel></Border>
<Border c="1" r="32" z="64"><WrapPanel><TextBoxFake Id="sum5_17_9" TagName="sum5_17_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="33" z="65"><WrapPanel><TextBlockFake text="Итоговый показатель .18.9"/></WrapPanel></Border>
<Border c="1" r="33" z="66"><WrapPanel><TextBoxFake Id="sum5_18_9" TagName="sum5_18_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="34" z="67"><WrapPanel><TextBlockFake text="Итоговый показатель .20.9"/></WrapPanel></Border>
<Border c="1" r="34" z="68"><WrapPanel><TextBoxFake Id="sum5_20_9" TagName="sum5_20_9" AC="True" CanAC="True" Ref="F4INF1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 6">
<GridSplittered2 TagName="T6" Id="tab6" PassHalf="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел II. Таблица 6. База для начисления страховых взносов на страхование от несчастных случаев"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Размер страхового тарифа, %"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="RATE_MIS" TagName="RATE_MIS" ValueDefault="0" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Размер надбавки, %"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="RATE_INC" TagName="RATE_INC" ValueDefault="0" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Размер скидки, %"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="RATE_DEC" TagName="RATE_DEC" ValueDefault="0" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Размер страхового тарифа с учетом скидки (надбавки), %"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="sum6_10" TagName="sum6_10" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="База для начисления страховых взносов, 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="C1" TagName="C1" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="в том числе выплаты работающим инвалидам, 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="I1" TagName="I1" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Начислено страховых взносов, 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="NC1" TagName="NC1" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="База для начисления страховых взносов, 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="C2" TagName="C2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="в том числе выплаты работающим инвалидам, 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="I2" TagName="I2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Начислено страховых взносов, 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="NC2" TagName="NC2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="База для начисления страховых взносов, 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="C3" TagName="C3" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="в том числе выплаты работающим инвалидам, 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="I3" TagName="I3" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Начислено страховых взносов, 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="NC3" TagName="NC3" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Итого база"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="sum63" TagName="sum63" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Итого выплаты инвалидам"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="sum64" TagName="sum64" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Итого начислено"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="sum65" TagName="sum65" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 7">
<GridSplittered2 TagName="F4INFO" Id="tabl7" NameRef="F4INFO" Required="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел II. Таблица 7. Расчеты по обязательному социальному страхованию от несчастных случаев на производстве и профессиональных заболеваний"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Стр. 1. Задолженность за страхователем на начало периода"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="T7R1C1" TagName="T7R1C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Стр. 2. Начислено к уплате страховых взносов: с начала периода"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="T7R3C1" TagName="T7R3C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Стр. 2. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="T7R5C1" TagName="T7R5C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Стр. 2. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="T7R6C1" TagName="T7R6C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Стр. 2. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="T7R7C1" TagName="T7R7C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Стр. 2. Итого за последние три месяца"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="sum7_2" TagName="sum7_2" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Стр. 2. Итого"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="sum7_2_full" TagName="sum7_2_full" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Стр. 3. Начислено по актам проверок"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="T7R9C1" TagName="T7R9C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="9" z="17"><WrapPanel><TextBlockFake text="Стр. 4. Не принято к зачету расходов"/></WrapPanel></Border>
<Border c="1" r="9" z="18"><WrapPanel><TextBoxFake Id="T7R11C1" TagName="T7R11C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="10" z="19"><WrapPanel><TextBlockFake text="Стр. 5. Получено от территориального органа Фонда"/></WrapPanel></Border>
<Border c="1" r="10" z="20"><WrapPanel><TextBoxFake Id="T7R13C1" TagName="T7R13C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="11" z="21"><WrapPanel><TextBlockFake text="Стр. 6. Возвращено излишне уплаченных"/></WrapPanel></Border>
<Border c="1" r="11" z="22"><WrapPanel><TextBoxFake Id="T7R16C1" TagName="T7R16C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="12" z="23"><WrapPanel><TextBlockFake text="Стр. 7. Начислено пеней и штрафов"/></WrapPanel></Border>
<Border c="1" r="12" z="24"><WrapPanel><TextBoxFake Id="T7R17C61" TagName="T7R17C61" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="13" z="25"><WrapPanel><TextBlockFake text="Стр. 8. Всего"/></WrapPanel></Border>
<Border c="1" r="13" z="26"><WrapPanel><TextBoxFake Id="sum7_8" TagName="sum7_8" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="14" z="27"><WrapPanel><TextBlockFake text="Стр. 12. Задолженность за территориальным органом Фонда на начало периода"/></WrapPanel></Border>
<Border c="1" r="14" z="28"><WrapPanel><TextBoxFake Id="T7R19C1" TagName="T7R19C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="15" z="29"><WrapPanel><TextBlockFake text="Стр. 15. Расходы на цели страхования: с начала периода"/></WrapPanel></Border>
<Border c="1" r="15" z="30"><WrapPanel><TextBoxFake Id="T7R21C1" TagName="T7R21C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="16" z="31"><WrapPanel><TextBlockFake text="Стр. 15. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="16" z="32"><WrapPanel><TextBoxFake Id="T7R23C1" TagName="T7R23C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="17" z="33"><WrapPanel><TextBlockFake text="Стр. 15. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="17" z="34"><WrapPanel><TextBoxFake Id="T7R24C1" TagName="T7R24C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="18" z="35"><WrapPanel><TextBlockFake text="Стр. 15. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="18" z="36"><WrapPanel><TextBoxFake Id="T7R25C1" TagName="T7R25C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="19" z="37"><WrapPanel><TextBlockFake text="Стр. 15. Итого за последние три месяца"/></WrapPanel></Border>
<Border c="1" r="19" z="38"><WrapPanel><TextBoxFake Id="sum7_15" TagName="sum7_15" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="20" z="39"><WrapPanel><TextBlockFake text="Стр. 15. Итого"/></WrapPanel></Border>
<Border c="1" r="20" z="40"><WrapPanel><TextBoxFake Id="sum7_15_full" TagName="sum7_15_full" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="21" z="41"><WrapPanel><TextBlockFake text="Стр. 16. Перечислено страхователем: с начала периода"/></WrapPanel></Border>
<Border c="1" r="21" z="42"><WrapPanel><TextBoxFake Id="T7R27C1" TagName="T7R27C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="22" z="43"><WrapPanel><TextBlockFake text="Стр. 16. 1-й месяц"/></WrapPanel></Border>
<Border c="1" r="22" z="44"><WrapPanel><TextBoxFake Id="T7R29C1" TagName="T7R29C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="23" z="45"><WrapPanel><TextBlockFake text="Стр. 16. 2-й месяц"/></WrapPanel></Border>
<Border c="1" r="23" z="46"><WrapPanel><TextBoxFake Id="T7R30C1" TagName="T7R30C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="24" z="47"><WrapPanel><TextBlockFake text="Стр. 16. 3-й месяц"/></WrapPanel></Border>
<Border c="1" r="24" z="48"><WrapPanel><TextBoxFake Id="T7R31C1" TagName="T7R31C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="25" z="49"><WrapPanel><TextBlockFake text="Стр. 16. Итого за последние три месяца"/></WrapPanel></Border>
<Border c="1" r="25" z="50"><WrapPanel><TextBoxFake Id="sum7_16" TagName="sum7_16" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="26" z="51"><WrapPanel><TextBlockFake text="Стр. 16. Итого"/></WrapPanel></Border>
<Border c="1" r="26" z="52"><WrapPanel><TextBoxFake Id="sum7_16_full" TagName="sum7_16_full" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="27" z="53"><WrapPanel><TextBlockFake text="Стр. 17. Списана задолженность страхователя"/></WrapPanel></Border>
<Border c="1" r="27" z="54"><WrapPanel><TextBoxFake Id="T7R38C1" TagName="T7R38C1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="28" z="55"><WrapPanel><TextBlockFake text="Стр. 18. Всего"/></WrapPanel></Border>
<Border c="1" r="28" z="56"><WrapPanel><TextBoxFake Id="a1018" TagName="a1018" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="29" z="57"><WrapPanel><TextBlockFake text="Стр. 19. Задолженность за страхователем на конец периода"/></WrapPanel></Border>
<Border c="1" r="29" z="58"><WrapPanel><TextBoxFake Id="T7R34C1" TagName="T7R34C1" AC="True" CanAC="True" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="30" z="59"><WrapPanel><TextBlockFake text="Код по ОКВЭД (основной вид деятельности)"/></WrapPanel></Border>
<Border c="1" r="30" z="60"><WrapPanel><TextBoxFake Id="OKVED2" TagName="OKVED" restr="-1☻string☺4☻\d{2}(\.\d{1,2}){0,2}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="31" cs="2" z="61"><WrapPanel><TextBlockFake text="Платежные поручения (стр. 16)"/></WrapPanel></Border>
<Border c="0" r="32" cs="2" z="62"><StackPanel><GridSplittered2 TagName="PAYM_ORDER" Id="po2" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Номер платежного поручения"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="NUM" restr="-1☻string☺4☻[0-9]{1,10}" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Дата платежного поручения"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><DateTimeFake Id="DT" TagName="DT"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="SUM" TagName="SUM" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Патент">
<GridSplittered2 TagName="PAT_LIST" Id="tab8" PassHalf="True" Ref="F4INF1" ZIndex="2" IsExcludable="True" Excluded="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Сведения для индивидуальных предпринимателей, применяющих патентную систему налогообложения"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 TagName="F4PAT" Id="F4PAT" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Номер патента"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="PAT_NUM" restr="-1☻string☺3☻30" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Вид деятельности по патенту (код ОКВЭД)"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake TagName="OKVED" restr="-1☻string☺4☻(\d{2}(\.\d{1,2}){0,2})?" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Дата начала действия патента"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><DateTimeFake TagName="DT_BEG"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Дата окончания действия патента"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><DateTimeFake TagName="DT_END"/></WrapPanel></Border>
<Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Сумма выплат: всего с начала периода"/></WrapPanel></Border>
<Border c="1" r="4" z="9"><WrapPanel><TextBoxFake TagName="SUM_ALL" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="1-й месяц"/></WrapPanel></Border>
<Border c="1" r="5" z="11"><WrapPanel><TextBoxFake TagName="SUM1" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="12"><WrapPanel><TextBlockFake text="2-й месяц"/></WrapPanel></Border>
<Border c="1" r="6" z="13"><WrapPanel><TextBoxFake TagName="SUM2" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="14"><WrapPanel><TextBlockFake text="3-й месяц"/></WrapPanel></Border>
<Border c="1" r="7" z="15"><WrapPanel><TextBoxFake TagName="SUM3" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 8, 9">
<GridSplittered2 TagName="T89" Id="tab89" PassHalf="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел II. Таблицы 8 и 9. Расходы и численность пострадавших"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Таблица 8. Стр. 1. Расходы по пособию по временной нетрудоспособности"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="T6R3C2" TagName="T6R3C2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Таблица 8. Стр. 3. Расходы на оплату отпуска (сверх ежегодного)"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="T6R5C2" TagName="T6R5C2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Таблица 8. Стр. 5. Расходы на финансирование предупредительных мер"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="T6R8C2" TagName="T6R8C2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Таблица 8. Стр. 6. Прочие расходы"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="T6R10C2" TagName="T6R10C2" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Таблица 8. Итого расходов"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="sum8" TagName="sum8_89" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Таблица 9. Число пострадавших в связи со страховыми случаями"/></WrapPanel></Border>
<Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="M1" TagName="M1" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="7" z="13"><WrapPanel><TextBlockFake text="Таблица 9. Число пострадавших в связи с профессиональными заболеваниями"/></WrapPanel></Border>
<Border c="1" r="7" z="14"><WrapPanel><TextBoxFake Id="M3" TagName="M3" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="8" z="15"><WrapPanel><TextBlockFake text="Таблица 9. Всего пострадавших"/></WrapPanel></Border>
<Border c="1" r="8" z="16"><WrapPanel><TextBoxFake Id="sum9" TagName="sum9" AC="True" CanAC="True" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Табл. 10">
<GridSplittered2 TagName="T10" Id="p1113" PassHalf="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><StackPanel><GridSplittered2>
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Раздел II. Таблица 10. Сведения о специальной оценке условий труда и медицинских осмотрах"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Общее количество рабочих мест"/></WrapPanel></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBoxFake Id="T10R1C3" TagName="T10R1C3" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Количество рабочих мест, в отношении которых проведена специальная оценка условий труда"/></WrapPanel></Border>
<Border c="1" r="2" z="4"><WrapPanel><TextBoxFake Id="T10R1C4" TagName="T10R1C4" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="в том числе отнесенных к вредным и опасным классам условий труда"/></WrapPanel></Border>
<Border c="1" r="3" z="6"><WrapPanel><TextBoxFake Id="T10R1C5" TagName="T10R1C5" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Количество работников, подлежащих обязательным медицинским осмотрам"/></WrapPanel></Border>
<Border c="1" r="4" z="8"><WrapPanel><TextBoxFake Id="T10R2C3" TagName="T10R2C3" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Количество работников, прошедших обязательные медицинские осмотры"/></WrapPanel></Border>
<Border c="1" r="5" z="10"><WrapPanel><TextBoxFake Id="T10R2C4" TagName="T10R2C4" Ref="F4INFO" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
  <tab text="Расшифровка (бюджет)">
<GridSplittered2 TagName="DECODE_LIST" Id="tab_decode" PassHalf="True">
<cols><col w="*"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Расшифровка выплат, произведенных за счет средств, финансируемых из федерального бюджета (для бюджетных организаций)"/></WrapPanel></Border>
<Border c="0" r="1" z="1"><StackPanel><GridSplittered2 TagName="F4DECODE" Id="F4DECODE" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True">
<cols><col w="300"/><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код строки (вид выплаты)"/></WrapPanel></Border>
<Border c="1" r="0" z="1"><WrapPanel><TextBoxFake TagName="ROW_NUM" restr="-1☻string☺4☻\d{1,2}(\.\d)?" StyleName="w60"/></WrapPanel></Border>
<Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Число получателей"/></WrapPanel></Border>
<Border c="1" r="1" z="3"><WrapPanel><TextBoxFake TagName="N_RECIP" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Число дней, выплат, пособий"/></WrapPanel></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBoxFake TagName="N_PAYM" restr="-1☻integer☺10☻9" StyleName="w120"/></WrapPanel></Border>
<Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Расходы"/></WrapPanel></Border>
<Border c="1" r="3" z="7"><WrapPanel><TextBoxFake TagName="SUM" restr="-1☻decimal☺10☻17☺11☻2" StyleName="w120"/></WrapPanel></Border>
</elems></GridSplittered2></StackPanel></Border>
</elems></GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the Rosstat form П-3 (ОКУД 0610016, catalogue entry p3_1, processor generic_rosstat): title page and two sections. -->
<root>
 <TabControl.Resources>
  <Style Key="w80"><Setter Property="Control.Width" Value="80"/></Style>
  <Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
  <Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
  <Style Key="head"><Setter Property="Control.FontWeight" Value="Bold"/><Setter Property="Control.FontSize" Value="14"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="s_mes">
   <item>1 - январь</item>
   <item>2 - февраль</item>
   <item>3 - март</item>
   <item>4 - апрель</item>
   <item>5 - май</item>
   <item>6 - июнь</item>
   <item>7 - июль</item>
   <item>8 - август</item>
   <item>9 - сентябрь</item>
   <item>10 - октябрь</item>
   <item>11 - ноябрь</item>
   <item>12 - декабрь</item>
  </ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2 Margin1="5">
    <cols><col w="*"/></cols><rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2 Id="title_rs" TagName="title_main" Required="True" Margin1="2">
       <cols><col w="Auto"/><col w="330"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" cs="3"><WrapPanel><TextBlockFake text="П-3. Сведения о финансовом состоянии организации" StyleName="head"/></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="Наименование отчитывающейся организации"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBoxFake Id="name" Required="True" StyleName="w400" restr="-1☻string☺3☻1000"/></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBoxFake Id="s_god" Required="True" StyleName="w100" restr="-1☻integer☺1☻4☺7☻2000☺9☻2099"/></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Отчетный период (категория и номер: 1201-1212)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBoxFake Id="s_mes" AC="True" StyleName="w100"/></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Руководитель организации (Ф.И.О.)"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBoxFake Id="leader_fio" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="Должностное лицо, ответственное за предоставление статистической информации (Ф.И.О.)"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><RefBoxFake Id="responsible_fio" RefText="custom:RefPluginEmplo" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="Должность ответственного лица"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBoxFake Id="responsible_post" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="Номер контактного телефона"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBoxFake Id="phone" StyleName="w200"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="0" r="4"><WrapPanel/></Border>
        <Border c="0" r="5"><WrapPanel/></Border>
        <Border c="0" r="6"><WrapPanel/></Border>
        <Border c="0" r="7"><WrapPanel/></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="title_rs" TagName="title_codes" Required="True" Bordered="True" Margin2="0,8,0,0">
       <cols><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Код формы по ОКУД"/></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Код отчитывающейся организации по ОКПО"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="Код по ОКВЭД2"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Код по ОКФС"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Код по ОКАТО"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel><TextBlockFake text="0610016"/></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBoxFake Id="okpo" Required="True" StyleName="w100" restr="-1☻string☺3☻14☺4☻[0-9]{8}|[0-9]{10}|[0-9]{14}☺15☻1" regExpInfo="ОКПО: 8 цифр (организация), 10 цифр (индивидуальный предприниматель) или 14 цифр (обособленное подразделение)"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBoxFake Id="okved" StyleName="w100"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBoxFake Id="okfs" StyleName="w100"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBoxFake Id="okato" StyleName="w100"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 1">
   <GridSplittered2 Margin1="5">
    <cols><col w="*"/></cols><rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2>
       <cols><col w="*"/></cols><rows><row h="Auto"/></rows>
       <elems><Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Финансовые результаты (тыс. руб. с одним десятичным знаком)" StyleName="head"/></WrapPanel></Border></elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="1" Required="True" Bordered="True" PartName="Раздел 1">
       <cols><col w="40"/><col w="*" mw="250"/><col w="50"/><col w="95"/><col w="95"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel/></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="За отчетный период"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="За соответствующий период предыдущего года"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Сальдированный финансовый результат (прибыль минус убыток) (стр. 02 - стр. 03)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Прибыль"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel/></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Убыток"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="4"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel/></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="Выручка от продажи товаров, продукции, работ, услуг (за минусом налога на добавленную стоимость, акцизов и аналогичных обязательных платежей)"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="5"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel/></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="Себестоимость проданных товаров, продукции, работ, услуг (включая коммерческие и управленческие расходы)"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="6"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel/></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="Проценты к получению"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="7"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="8"><WrapPanel/></Border>
        <Border c="1" r="8"><WrapPanel><TextBlockFake text="Проценты к уплате"/></WrapPanel></Border>
        <Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="8"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2">
   <GridSplittered2 Margin1="5">
    <cols><col w="*"/></cols><rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2>
       <cols><col w="*"/></cols><rows><row h="Auto"/></rows>
       <elems><Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Дебиторская и кредиторская задолженность (тыс. руб. с одним десятичным знаком)" StyleName="head"/></WrapPanel></Border></elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="2" Required="True" Bordered="True" PartName="Раздел 2">
       <cols><col w="40"/><col w="*" mw="250"/><col w="50"/><col w="95"/><col w="95"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel/></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="На конец отчетного периода, всего"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="из нее просроченная"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Дебиторская задолженность, всего"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе задолженность покупателей и заказчиков за товары, работы и услуги"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel/></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Кредиторская задолженность, всего"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="4"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel/></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="в том числе: задолженность поставщикам и подрядчикам за товары, работы и услуги"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="5"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel/></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="задолженность по платежам в бюджет"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="6"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel/></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="задолженность по платежам в государственные внебюджетные фонды"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="7"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="8"><WrapPanel/></Border>
        <Border c="1" r="8"><WrapPanel><TextBlockFake text="задолженность по оплате труда"/></WrapPanel></Border>
        <Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="8"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="9"><WrapPanel/></Border>
        <Border c="1" r="9"><WrapPanel><TextBlockFake text="Задолженность по полученным кредитам банков и займам"/></WrapPanel></Border>
        <Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
        <Border c="3" r="9"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="9"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
 <rshelper>
  <controls>
   <control id="1" name="Раздел 1: стр. 01 = стр. 02 - стр. 03 (гр. 1, 2)" rule="{[1][01][1,2]} |=| {[1][02][1,2]} - {[1][03][1,2]}"/>
   <control id="2" name="Раздел 2: стр. 02 &lt;= стр. 01 (гр. 1, 2)" rule="{[2][02][1,2]} |&lt;=| {[2][01][1,2]}"/>
   <control id="3" name="Раздел 2: стр. 04 + 05 + 06 + 07 &lt;= стр. 03 (гр. 1, 2)" rule="{[2][04][1,2]} + {[2][05][1,2]} + {[2][06][1,2]} + {[2][07][1,2]} |&lt;=| {[2][03][1,2]}"/>
   <control id="4" name="Раздел 2: просроченная задолженность (гр. 2) не больше всей задолженности (гр. 1), стр. 01-08" rule="{[2][01-08][2]} |&lt;=| {[2][01-08][1]}"/>
   <control id="5" name="Раздел 1: выручка нарастающим итогом (стр. 04 гр. 1) не меньше, чем за предыдущий период года" periodClause="np in (2,3,4,5,6,7,8,9,10,11,12)" rule="{[1][04][1]} |&gt;=| {{[1][04][1]}}"/>
  </controls>
 </rshelper>
</root>

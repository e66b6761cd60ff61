<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the Rosstat form П-4 (ОКУД 0606010, catalogue entry un_p4_4, processor un_p4_4): title page and two sections. -->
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
   <item>3 - I квартал</item>
   <item>6 - II квартал</item>
   <item>9 - III квартал</item>
   <item>12 - IV квартал</item>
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
        <Border c="0" r="0" cs="3"><WrapPanel><TextBlockFake text="П-4. Сведения о численности и заработной плате работников" StyleName="head"/></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="Наименование отчитывающейся организации"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBoxFake Id="name" Required="True" StyleName="w400" restr="-1☻string☺3☻1000"/></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBoxFake Id="s_god" Required="True" StyleName="w100" restr="-1☻integer☺1☻4☺7☻2000☺9☻2099"/></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Отчетный период (категория и номер: 0401-0404)"/></WrapPanel></Border>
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
        <Border c="0" r="1"><WrapPanel><TextBlockFake text="0606010"/></WrapPanel></Border>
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
       <elems><Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Численность и начисленная заработная плата работников (за отчетный квартал)" StyleName="head"/></WrapPanel></Border></elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="1" Required="True" Bordered="True" PartName="Раздел 1">
       <cols><col w="40"/><col w="*" mw="250"/><col w="50"/><col w="90"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/><col w="95"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel/></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Код по ОКВЭД2"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Средняя численность работников, всего (сумма гр. 2, 3, 4), человек"/></WrapPanel></Border>
        <Border c="5" r="0"><WrapPanel><TextBlockFake text="в том числе среднесписочная численность работников (без внешних совместителей)"/></WrapPanel></Border>
        <Border c="6" r="0"><WrapPanel><TextBlockFake text="средняя численность внешних совместителей"/></WrapPanel></Border>
        <Border c="7" r="0"><WrapPanel><TextBlockFake text="средняя численность работников, выполнявших работы по договорам гражданско-правового характера"/></WrapPanel></Border>
        <Border c="8" r="0"><WrapPanel><TextBlockFake text="Фонд начисленной заработной платы работников, всего (сумма гр. 6, 7, 8), тыс. руб."/></WrapPanel></Border>
        <Border c="9" r="0"><WrapPanel><TextBlockFake text="в том числе работников списочного состава (без внешних совместителей)"/></WrapPanel></Border>
        <Border c="10" r="0"><WrapPanel><TextBlockFake text="внешних совместителей"/></WrapPanel></Border>
        <Border c="11" r="0"><WrapPanel><TextBlockFake text="работников, выполнявших работы по договорам гражданско-правового характера"/></WrapPanel></Border>
        <Border c="12" r="0"><WrapPanel><TextBlockFake text="Выплаты социального характера работников, тыс. руб."/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="В"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="5" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="6" r="1"><WrapPanel><TextBlockFake text="3"/></WrapPanel></Border>
        <Border c="7" r="1"><WrapPanel><TextBlockFake text="4"/></WrapPanel></Border>
        <Border c="8" r="1"><WrapPanel><TextBlockFake text="5"/></WrapPanel></Border>
        <Border c="9" r="1"><WrapPanel><TextBlockFake text="6"/></WrapPanel></Border>
        <Border c="10" r="1"><WrapPanel><TextBlockFake text="7"/></WrapPanel></Border>
        <Border c="11" r="1"><WrapPanel><TextBlockFake text="8"/></WrapPanel></Border>
        <Border c="12" r="1"><WrapPanel><TextBlockFake text="9"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Всего по организации"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBlockFake text=""/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="6" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="7" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="8" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="9" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="10" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="11" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="12" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе по видам экономической деятельности (добавьте строку на каждый вид)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake Descr="s1" IsDup="True" StyleName="w80" restr="-1☻string☺2☻2☺3☻8☺4☻[0-9]{2}(\.[0-9]{1,2}){0,2}" regExpInfo="Код по ОКВЭД2 в формате xx, xx.x, xx.xx, xx.xx.x или xx.xx.xx"/></WrapPanel></Border>
        <Border c="4" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="6" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="7" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="8" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="9" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="10" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="11" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="12" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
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
       <elems><Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Неполная занятость и движение работников (человек)" StyleName="head"/></WrapPanel></Border></elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="2" Required="True" Bordered="True" PartName="Раздел 2">
       <cols><col w="40"/><col w="*" mw="250"/><col w="50"/><col w="95"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel/></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Численность работников, человек"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Численность работников списочного состава, работавших неполное рабочее время по инициативе работодателя"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Численность работников, находившихся в простое по вине работодателя и по причинам, не зависящим от работодателя и работника"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel/></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Численность работников, которым предоставлены отпуска без сохранения заработной платы по письменному заявлению работника"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel/></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="Численность работников, намеченных к высвобождению"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel/></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="Принято работников"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel/></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="Выбыло работников"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="8"><WrapPanel/></Border>
        <Border c="1" r="8"><WrapPanel><TextBlockFake text="из них в связи с сокращением численности работников"/></WrapPanel></Border>
        <Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
        <Border c="0" r="9"><WrapPanel/></Border>
        <Border c="1" r="9"><WrapPanel><TextBlockFake text="Требуется работников на вакантные рабочие места"/></WrapPanel></Border>
        <Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
        <Border c="3" r="9"><WrapPanel><TextBoxFake StyleName="w80" restr="-1☻integer☺3☻9☺7☻0"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
 <rshelper>
  <controls>
   <control id="1" name="Раздел 1, стр. 01: гр. 1 = гр. 2 + гр. 3 + гр. 4" rule="{[1][01][1]} |=| {[1][01][2]} + {[1][01][3]} + {[1][01][4]}"/>
   <control id="2" name="Раздел 1, стр. 01: гр. 5 = гр. 6 + гр. 7 + гр. 8" rule="{[1][01][5]} |=| {[1][01][6]} + {[1][01][7]} + {[1][01][8]}"/>
   <control id="3" name="Раздел 2: стр. 07 &lt;= стр. 06" rule="{[2][07][1]} |&lt;=| {[2][06][1]}"/>
   <control id="4" name="В отчете за последний месяц квартала: численность намеченных к высвобождению (разд. 2 стр. 04) не больше среднесписочной численности (разд. 1 стр. 01 гр. 2)" periodClause="np in (3,6,9,12)" rule="{[2][04][1]} |&lt;=| {[1][01][2]}"/>
  </controls>
 </rshelper>
</root>

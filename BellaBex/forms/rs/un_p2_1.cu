<?xml version="1.0" encoding="utf-8"?>
<!-- П-2 (ОКУД 0610013, квартальная). Сведения об инвестициях в нефинансовые активы: шаблон формы для generic_rosstat (un_p2_1) -->
<root>
 <TabControl.Resources>
  <Style Key="w120"><Setter Property="Control.Width" Value="120"/></Style>
  <Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="s_mes"><item>3 - январь - март</item><item>6 - январь - июнь</item><item>9 - январь - сентябрь</item><item>12 - январь - декабрь</item></ref>
 </refs>
 <rshelper>
  <controls>
   <control id="1" name="Раздел 1: стр. 01 = сумма стр. 02, 10, 11, 12" rule="{[1][01][1]} |=| sum({[1][02,10,11,12][1]})"/>
   <control id="2" name="Раздел 1: стр. 02 = сумма стр. 03 - 09" rule="{[1][02][1]} |=| sum({[1][03-09][1]})"/>
   <control id="3" name="Раздел 2: стр. 01 = сумма стр. 02, 04" rule="{[2][01][1]} |=| sum({[2][02,04][1]})"/>
   <control id="4" name="Раздел 2: стр. 03 не больше стр. 02" rule="{[2][03][1]} |&lt;=| {[2][02][1]}"/>
   <control id="5" name="Раздел 2: стр. 04 = сумма стр. 05, 07, 08, 09, 13, 14" rule="{[2][04][1]} |=| sum({[2][05,07,08,09,13,14][1]})"/>
   <control id="6" name="Раздел 2: стр. 06 не больше стр. 05" rule="{[2][06][1]} |&lt;=| {[2][05][1]}"/>
   <control id="7" name="Раздел 2: стр. 09 = сумма стр. 10 - 12" rule="{[2][09][1]} |=| sum({[2][10-12][1]})"/>
   <control id="8" name="Раздел 2, стр. 01 равна разделу 1, стр. 02" rule="{[2][01][1]} |=| {[1][02][1]}"/>
   <control id="9" name="Раздел 1, стр. 01 (с начала года) не меньше, чем в отчете за предыдущий квартал" rule="{[1][01][1]} |&gt;=| {{[1][01][1]}}" periodClause="np in (6,9,12)"/>
  </controls>
 </rshelper>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2>
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2 Id="title_rs" TagName="title" Required="True" Bordered="True">
       <cols><col w="Auto"/><col w="330"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" cs="3"><WrapPanel><TextBlockFake text="СВЕДЕНИЯ ОБ ИНВЕСТИЦИЯХ В НЕФИНАНСОВЫЕ АКТИВЫ (форма № П-2, квартальная)"/></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="Наименование отчитывающейся организации"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBoxFake Id="name" Required="True" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBoxFake Id="s_god" Required="True" StyleName="w120" restr="-1☻string☺4☻[0-9]{4}"/></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Отчетный период (категория и номер)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBoxFake Id="s_mes" Required="True" StyleName="w120" restr="-1☻string☺4☻[0-9]{4}"/></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Руководитель организации (Ф.И.О.)"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBoxFake Id="leader_fio" Required="True" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="Должностное лицо, ответственное за предоставление статистической информации (Ф.И.О.)"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><RefBoxFake Id="responsible_fio" RefText="custom:RefPluginEmplo" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="Должность"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBoxFake Id="responsible_post" StyleName="w400"/></WrapPanel></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="Контактный телефон"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBoxFake Id="phone" Required="True" StyleName="w200"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel/></Border>
        <Border c="0" r="2"><WrapPanel/></Border>
        <Border c="0" r="3"><WrapPanel/></Border>
        <Border c="0" r="4"><WrapPanel/></Border>
        <Border c="0" r="5"><WrapPanel/></Border>
        <Border c="0" r="6"><WrapPanel/></Border>
        <Border c="0" r="7"><WrapPanel/></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="title_rs" TagName="codes" Required="True" Bordered="True">
       <cols><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Код формы по ОКУД"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel><TextBlockFake text="0610013"/></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Код отчитывающейся организации по ОКПО"/></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBoxFake Id="okpo" Required="True" StyleName="w120" restr="-1☻string☺15☻1"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="Код по ОКВЭД2"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBoxFake Id="okved" StyleName="w120"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Код по ОКФС"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBoxFake Id="okfs" StyleName="w120"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Код по ОКАТО"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBoxFake Id="okato" StyleName="w120"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 1">
   <GridSplittered2>
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2>
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Инвестиции в нефинансовые активы (тыс. руб., с одним десятичным знаком)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="1" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="С начала отчетного года"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Инвестиции в нефинансовые активы - всего (сумма строк 02, 10, 11, 12)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе: инвестиции в основной капитал (сумма строк 03 - 09)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="из них: жилые здания и помещения"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="здания (кроме жилых) и сооружения, расходы на улучшение земель"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="машины и оборудование, включая хозяйственный инвентарь, и другие объекты"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="транспортные средства"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="8"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="8"><WrapPanel><TextBlockFake text="объекты интеллектуальной собственности"/></WrapPanel></Border>
        <Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="8"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="9"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="9"><WrapPanel><TextBlockFake text="культивируемые биологические ресурсы"/></WrapPanel></Border>
        <Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
        <Border c="3" r="9"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="10"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="10"><WrapPanel><TextBlockFake text="прочие"/></WrapPanel></Border>
        <Border c="2" r="10"><WrapPanel><TextBlockFake text="09"/></WrapPanel></Border>
        <Border c="3" r="10"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="11"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="11"><WrapPanel><TextBlockFake text="затраты на приобретение земельных участков и объектов природопользования"/></WrapPanel></Border>
        <Border c="2" r="11"><WrapPanel><TextBlockFake text="10"/></WrapPanel></Border>
        <Border c="3" r="11"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="12"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="12"><WrapPanel><TextBlockFake text="затраты на приобретение нематериальных активов (кроме объектов интеллектуальной собственности)"/></WrapPanel></Border>
        <Border c="2" r="12"><WrapPanel><TextBlockFake text="11"/></WrapPanel></Border>
        <Border c="3" r="12"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="13"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="13"><WrapPanel><TextBlockFake text="инвестиции в другие нефинансовые активы"/></WrapPanel></Border>
        <Border c="2" r="13"><WrapPanel><TextBlockFake text="12"/></WrapPanel></Border>
        <Border c="3" r="13"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2">
   <GridSplittered2>
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2>
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Инвестиции в основной капитал по источникам финансирования (тыс. руб., с одним десятичным знаком)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="2" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="С начала отчетного года"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Инвестиции в основной капитал - всего (сумма строк 02, 04)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе: собственные средства"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="из них амортизация"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="привлеченные средства (сумма строк 05, 07, 08, 09, 13, 14)"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="из них: кредиты банков"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="в том числе кредиты иностранных банков"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="8"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="8"><WrapPanel><TextBlockFake text="заемные средства других организаций"/></WrapPanel></Border>
        <Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="8"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="9"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="9"><WrapPanel><TextBlockFake text="инвестиции из-за рубежа"/></WrapPanel></Border>
        <Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
        <Border c="3" r="9"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="10"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="10"><WrapPanel><TextBlockFake text="бюджетные средства (сумма строк 10 - 12)"/></WrapPanel></Border>
        <Border c="2" r="10"><WrapPanel><TextBlockFake text="09"/></WrapPanel></Border>
        <Border c="3" r="10"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="11"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="11"><WrapPanel><TextBlockFake text="в том числе: средства федерального бюджета"/></WrapPanel></Border>
        <Border c="2" r="11"><WrapPanel><TextBlockFake text="10"/></WrapPanel></Border>
        <Border c="3" r="11"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="12"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="12"><WrapPanel><TextBlockFake text="средства бюджетов субъектов Российской Федерации"/></WrapPanel></Border>
        <Border c="2" r="12"><WrapPanel><TextBlockFake text="11"/></WrapPanel></Border>
        <Border c="3" r="12"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="13"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="13"><WrapPanel><TextBlockFake text="средства местных бюджетов"/></WrapPanel></Border>
        <Border c="2" r="13"><WrapPanel><TextBlockFake text="12"/></WrapPanel></Border>
        <Border c="3" r="13"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="14"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="14"><WrapPanel><TextBlockFake text="средства государственных внебюджетных фондов"/></WrapPanel></Border>
        <Border c="2" r="14"><WrapPanel><TextBlockFake text="13"/></WrapPanel></Border>
        <Border c="3" r="14"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="15"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="15"><WrapPanel><TextBlockFake text="прочие"/></WrapPanel></Border>
        <Border c="2" r="15"><WrapPanel><TextBlockFake text="14"/></WrapPanel></Border>
        <Border c="3" r="15"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

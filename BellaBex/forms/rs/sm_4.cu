<?xml version="1.0" encoding="utf-8"?>
<!-- ПМ (ОКУД 0601013, квартальная). Сведения об основных показателях деятельности малого предприятия: шаблон формы для generic_rosstat (sm_4) -->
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
   <control id="1" name="Раздел 1: стр. 01 = сумма стр. 02 - 04 (гр. 1 - 3)" rule="{[1][01][1,2,3]} |=| sum({[1][02-04][1,2,3]})"/>
   <control id="2" name="Раздел 1, стр. 02: при заполненном фонде заработной платы (гр. 2) заполнена средняя численность (гр. 1)" rule="{[1][02][1]} |&gt;| 0" condition="{[1][02][2]} |&gt;| 0"/>
   <control id="3" name="Раздел 3: стр. 08 не больше стр. 07" rule="{[3][08][1]} |&lt;=| {[3][07][1]}"/>
   <control id="4" name="Раздел 2, стр. 05 (с начала года) не меньше, чем в отчете за предыдущий квартал" rule="{[2][05][1]} |&gt;=| {{[2][05][1]}}" periodClause="np in (6,9,12)"/>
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
        <Border c="0" r="0" cs="3"><WrapPanel><TextBlockFake text="СВЕДЕНИЯ ОБ ОСНОВНЫХ ПОКАЗАТЕЛЯХ ДЕЯТЕЛЬНОСТИ МАЛОГО ПРЕДПРИЯТИЯ (форма № ПМ, квартальная)"/></WrapPanel></Border>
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
        <Border c="0" r="1"><WrapPanel><TextBlockFake text="0601013"/></WrapPanel></Border>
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
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Численность и начисленная заработная плата работников (с начала отчетного года)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="1" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Средняя численность работников, человек (с одним десятичным знаком)"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Фонд начисленной заработной платы работников, тыс. руб. (с одним десятичным знаком)"/></WrapPanel></Border>
        <Border c="5" r="0"><WrapPanel><TextBlockFake text="Выплаты социального характера работников, тыс. руб. (с одним десятичным знаком)"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="5" r="1"><WrapPanel><TextBlockFake text="3"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Всего (сумма строк 02 - 04)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе: работники списочного состава (без внешних совместителей)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="внешние совместители"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="работники, выполнявшие работы по договорам гражданско-правового характера"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="5" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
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
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Отгрузка товаров, работ, услуг и продажа товаров (тыс. руб., с одним десятичным знаком)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="2" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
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
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Отгружено товаров собственного производства, выполнено работ и услуг собственными силами (без НДС, акцизов и аналогичных обязательных платежей)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="Продано товаров несобственного производства (без НДС, акцизов и аналогичных обязательных платежей)"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 3">
   <GridSplittered2>
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0"><StackPanel>
      <GridSplittered2>
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 3. Инвестиции в основной капитал (тыс. руб., с одним десятичным знаком)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="3" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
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
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Инвестиции в основной капитал (без НДС)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="из них за счет бюджетных средств"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- П-1 (ОКУД 0610012, месячная). Сведения о производстве и отгрузке товаров и услуг: шаблон формы для generic_rosstat (stk_un_p1_1) -->
<root>
 <TabControl.Resources>
  <Style Key="w120"><Setter Property="Control.Width" Value="120"/></Style>
  <Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="s_mes"><item>1 - январь</item><item>2 - февраль</item><item>3 - март</item><item>4 - апрель</item><item>5 - май</item><item>6 - июнь</item><item>7 - июль</item><item>8 - август</item><item>9 - сентябрь</item><item>10 - октябрь</item><item>11 - ноябрь</item><item>12 - декабрь</item></ref>
  <ref name="okpd2"><item>10.11.11.110-Говядина парная, остывшая или охлажденная</item><item>10.51.11.110-Молоко питьевое цельное пастеризованное</item><item>10.71.11.110-Хлеб и хлебобулочные изделия недлительного хранения</item><item>16.10.10.110-Лесоматериалы хвойных пород, продольно распиленные</item><item>22.22.11.000-Мешки и сумки из полимеров этилена</item><item>23.61.11.000-Блоки и кирпичи строительные из цемента, бетона или искусственного камня</item><item>25.11.23.119-Конструкции металлические строительные прочие</item><item>31.01.12.110-Столы офисные деревянные</item></ref>
 </refs>
 <rshelper>
  <controls>
   <control id="1" name="Раздел 1: стр. 02 не больше стр. 01 (гр. 1, 2)" rule="{[1][02][1,2]} |&lt;=| {[1][01][1,2]}"/>
   <control id="2" name="Раздел 1: стр. 04 не больше стр. 03 (гр. 1, 2)" rule="{[1][04][1,2]} |&lt;=| {[1][03][1,2]}"/>
   <control id="3" name="Раздел 1: гр. 1 (за месяц) не больше гр. 2 (с начала года) по всем строкам" rule="{[1][*][1]} |&lt;=| {[1][*][2]}"/>
   <control id="4" name="Раздел 1: в январе гр. 1 равна гр. 2 по всем строкам" rule="{[1][*][1]} |=| {[1][*][2]}" periodClause="np in (1)"/>
   <control id="5" name="Раздел 1, стр. 01, гр. 2 (с начала года) не меньше, чем в отчете за предыдущий месяц" rule="{[1][01][2]} |&gt;=| {{[1][01][2]}}" periodClause="np&gt;1"/>
   <control id="6" name="Раздел 2: сумма стоимости отгруженной продукции (гр. 3) не больше раздела 1, стр. 01, гр. 1" rule="sum({[2][01][3]}) |&lt;=| {[1][01][1]}"/>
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
        <Border c="0" r="0" cs="3"><WrapPanel><TextBlockFake text="СВЕДЕНИЯ О ПРОИЗВОДСТВЕ И ОТГРУЗКЕ ТОВАРОВ И УСЛУГ (форма № П-1, месячная)"/></WrapPanel></Border>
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
        <Border c="0" r="1"><WrapPanel><TextBlockFake text="0610012"/></WrapPanel></Border>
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
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Основные сведения о деятельности организации (тыс. руб., с одним десятичным знаком)"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="1" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Фактически за отчетный месяц"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Фактически с начала отчетного года"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Отгружено товаров собственного производства, выполнено работ и услуг собственными силами (без НДС, акцизов и аналогичных обязательных платежей)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="3"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="3"><WrapPanel><TextBlockFake text="из них отгружено (передано) по договорам мены"/></WrapPanel></Border>
        <Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
        <Border c="3" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="3"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="4"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="4"><WrapPanel><TextBlockFake text="Продано товаров несобственного производства (без НДС, акцизов и аналогичных обязательных платежей)"/></WrapPanel></Border>
        <Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
        <Border c="3" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="4"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="5"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="5"><WrapPanel><TextBlockFake text="из них в розничной торговле"/></WrapPanel></Border>
        <Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
        <Border c="3" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="5"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="6"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="6"><WrapPanel><TextBlockFake text="Оборот общественного питания"/></WrapPanel></Border>
        <Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
        <Border c="3" r="6"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="6"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="0" r="7"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="7"><WrapPanel><TextBlockFake text="Объем платных услуг населению"/></WrapPanel></Border>
        <Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
        <Border c="3" r="7"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="4" r="7"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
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
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Производство и отгрузка продукции (товаров, услуг) в натуральном и стоимостном выражении"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="section_rs" TagName="2" Bordered="True">
       <cols><col w="40"/><col w="360"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
        <Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
        <Border c="3" r="0"><WrapPanel><TextBlockFake text="Код продукции по ОКПД2"/></WrapPanel></Border>
        <Border c="4" r="0"><WrapPanel><TextBlockFake text="Код единицы измерения по ОКЕИ"/></WrapPanel></Border>
        <Border c="5" r="0"><WrapPanel><TextBlockFake text="Произведено продукции за отчетный месяц"/></WrapPanel></Border>
        <Border c="6" r="0"><WrapPanel><TextBlockFake text="Отгружено продукции за отчетный месяц, в натуральном выражении"/></WrapPanel></Border>
        <Border c="7" r="0"><WrapPanel><TextBlockFake text="Отгружено продукции за отчетный месяц, стоимость (без НДС и акцизов), тыс. руб."/></WrapPanel></Border>
        <Border c="8" r="0"><WrapPanel><TextBlockFake text="Запасы продукции на конец отчетного месяца, в натуральном выражении"/></WrapPanel></Border>
        <Border c="0" r="1"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
        <Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
        <Border c="3" r="1"><WrapPanel><TextBlockFake text="В"/></WrapPanel></Border>
        <Border c="4" r="1"><WrapPanel><TextBlockFake text="Г"/></WrapPanel></Border>
        <Border c="5" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
        <Border c="6" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
        <Border c="7" r="1"><WrapPanel><TextBlockFake text="3"/></WrapPanel></Border>
        <Border c="8" r="1"><WrapPanel><TextBlockFake text="4"/></WrapPanel></Border>
        <Border c="0" r="2"><WrapPanel></WrapPanel></Border>
        <Border c="1" r="2"><WrapPanel><TextBlockFake text="Вид продукции (строка заполняется по каждому виду, кнопкой + добавляется следующая)"/></WrapPanel></Border>
        <Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
        <Border c="3" r="2"><WrapPanel><RefBoxFake FullCell="True" Descr="s1" RefText="okpd2" IsDup="True"/></WrapPanel></Border>
        <Border c="4" r="2"><WrapPanel><RefBoxFake FullCell="True" Descr="s2" RefText="okei"/></WrapPanel></Border>
        <Border c="5" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻3"/></WrapPanel></Border>
        <Border c="6" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻3"/></WrapPanel></Border>
        <Border c="7" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
        <Border c="8" r="2"><WrapPanel><TextBoxFake FullCell="True" restr="-1☻decimal☺10☻15☺11☻3"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

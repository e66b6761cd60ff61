<?xml version="1.0" encoding="utf-8"?>
<!-- ЗП-здрав (ОКУД 0606021): шаблон формы Росстата для generic_rosstat; вкладка 0 - титульный лист, далее по разделу на вкладку. -->
<root>
<TabControl.Resources>
<Style Key="w80"><Setter Property="Control.Width" Value="80"/></Style>
<Style Key="w90"><Setter Property="Control.Width" Value="90"/></Style>
<Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
<Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
<Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
</TabControl.Resources>
<refs>
<ref name="s_mes"><item>0401 - январь - март</item><item>0402 - январь - июнь</item><item>0403 - январь - сентябрь</item><item>0404 - январь - декабрь</item></ref>
</refs>
<rshelper>
<controls>
<control id="1" name="Строка 01 равна сумме строк 02–05 по каждой графе" rule="{[1][01][*]} |=| sum({[1][02-05][*]})"/>
<control id="2" name="Графа 3 не меньше суммы граф 4, 5, 6 по каждой строке" rule="{[1][*][3]} |&gt;=| {[1][*][4]} + {[1][*][5]} + {[1][*][6]}"/>
<control id="3" name="Графа 7 не меньше суммы граф 8, 9, 10 по каждой строке" rule="{[1][*][7]} |&gt;=| {[1][*][8]} + {[1][*][9]} + {[1][*][10]}"/>
<control id="4" name="Фонд начисленной заработной платы с начала года (стр. 01 гр. 3) не меньше, чем в предыдущем периоде" rule="{[1][01][3]} |&gt;=| {{[1][01][3]}}" periodClause="np in (0402,0403,0404)"/>
</controls>
</rshelper>
<tabs>
<tab text="Титульный лист">
<GridSplittered2>
<cols><col w="Auto"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><StackPanel>
<GridSplittered2 Id="title_rs" TagName="title" Required="True" Bordered="True">
<cols><col w="Auto"/><col w="300"/><col w="420"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake><inlines><Run text="ЗП-здрав. Сведения о численности и оплате труда работников сферы здравоохранения по"/><LineBreak/><Run text="категориям персонала"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="0" r="1" z="1"><WrapPanel/></Border>
<Border c="1" r="1" z="2"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
<Border c="2" r="1" z="3"><WrapPanel><TextBoxFake Id="s_god" TagName="s_god" Required="True" StyleName="w80" restr="-1☻string☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="2" z="4"><WrapPanel/></Border>
<Border c="1" r="2" z="5"><WrapPanel><TextBlockFake text="Отчетный период (код)"/></WrapPanel></Border>
<Border c="2" r="2" z="6"><WrapPanel><TextBoxFake Id="s_mes" TagName="s_mes" Required="True" StyleName="w80" restr="-1☻string☺4☻[0-9]{4}"/></WrapPanel></Border>
<Border c="0" r="3" z="7"><WrapPanel/></Border>
<Border c="1" r="3" z="8"><WrapPanel><TextBlockFake text="Наименование отчитывающейся организации"/></WrapPanel></Border>
<Border c="2" r="3" z="9"><WrapPanel><TextBoxFake Id="name" TagName="name" Required="True" StyleName="w400"/></WrapPanel></Border>
<Border c="0" r="4" z="10"><WrapPanel/></Border>
<Border c="1" r="4" z="11"><WrapPanel><TextBlockFake text="Руководитель организации (Ф.И.О.)"/></WrapPanel></Border>
<Border c="2" r="4" z="12"><WrapPanel><TextBoxFake Id="leader_fio" TagName="leader_fio" StyleName="w400"/></WrapPanel></Border>
<Border c="0" r="5" z="13"><WrapPanel/></Border>
<Border c="1" r="5" z="14"><WrapPanel><TextBlockFake><inlines><Run text="Должностное лицо, ответственное за"/><LineBreak/><Run text="предоставление статистической информации"/><LineBreak/><Run text="(Ф.И.О.)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="5" z="15"><WrapPanel><RefBoxFake Id="responsible_fio" TagName="responsible_fio" RefText="custom:RefPluginEmplo" StyleName="w400"/></WrapPanel></Border>
<Border c="0" r="6" z="16"><WrapPanel/></Border>
<Border c="1" r="6" z="17"><WrapPanel><TextBlockFake text="Должность"/></WrapPanel></Border>
<Border c="2" r="6" z="18"><WrapPanel><TextBoxFake Id="responsible_post" TagName="responsible_post" StyleName="w400"/></WrapPanel></Border>
<Border c="0" r="7" z="19"><WrapPanel/></Border>
<Border c="1" r="7" z="20"><WrapPanel><TextBlockFake text="Контактный телефон"/></WrapPanel></Border>
<Border c="2" r="7" z="21"><WrapPanel><TextBoxFake Id="phone" TagName="phone" StyleName="w200"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
<Border c="0" r="1"><StackPanel>
<GridSplittered2 Id="title_rs" TagName="codes" Required="True" Bordered="True">
<cols><col w="145"/><col w="145"/><col w="145"/><col w="145"/><col w="145"/></cols>
<rows><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel><TextBlockFake text="Код формы по ОКУД"/></WrapPanel></Border>
<Border c="0" r="1"><WrapPanel><TextBlockFake text="0606021"/></WrapPanel></Border>
<Border c="1" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Код отчитывающейся"/><LineBreak/><Run text="организации по ОКПО"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="1" r="1"><WrapPanel><TextBoxFake Id="okpo" TagName="okpo" Required="True" StyleName="w100" restr="-1☻string☺15☻1"/></WrapPanel></Border>
<Border c="2" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Код вида"/><LineBreak/><Run text="экономической"/><LineBreak/><Run text="деятельности по"/><LineBreak/><Run text="ОКВЭД"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="1"><WrapPanel><TextBoxFake Id="okved" TagName="okved" StyleName="w100"/></WrapPanel></Border>
<Border c="3" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Код формы"/><LineBreak/><Run text="собственности по"/><LineBreak/><Run text="ОКФС"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="3" r="1"><WrapPanel><TextBoxFake Id="okfs" TagName="okfs" StyleName="w100"/></WrapPanel></Border>
<Border c="4" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Код территории по"/><LineBreak/><Run text="ОКАТО"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="4" r="1"><WrapPanel><TextBoxFake Id="okato" TagName="okato" StyleName="w100"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
</elems>
</GridSplittered2>
</tab>
<tab text="Раздел 1">
<GridSplittered2>
<cols><col w="Auto"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><StackPanel>
<GridSplittered2>
<cols><col w="Auto"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Численность и оплата труда работников по категориям персонала за период с начала года"/></WrapPanel></Border>
</elems>
</GridSplittered2>
<GridSplittered2 Id="section_rs" TagName="1" Required="True" Bordered="True">
<cols><col w="Auto"/><col w="330"/><col w="50"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel/></Border>
<Border c="1" r="0"><WrapPanel><TextBlockFake text="Категории персонала"/></WrapPanel></Border>
<Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
<Border c="3" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Среднесписочная"/><LineBreak/><Run text="численность"/><LineBreak/><Run text="работников (без"/><LineBreak/><Run text="внешних"/><LineBreak/><Run text="совместителей),"/><LineBreak/><Run text="человек"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="4" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Средняя"/><LineBreak/><Run text="численность"/><LineBreak/><Run text="внешних"/><LineBreak/><Run text="совместителей,"/><LineBreak/><Run text="человек"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="5" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Фонд начисленной"/><LineBreak/><Run text="заработной платы"/><LineBreak/><Run text="работников"/><LineBreak/><Run text="списочного"/><LineBreak/><Run text="состава (без"/><LineBreak/><Run text="внешних"/><LineBreak/><Run text="совместителей) -"/><LineBreak/><Run text="всего, тыс. руб."/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="6" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств"/><LineBreak/><Run text="бюджетов всех"/><LineBreak/><Run text="уровней"/><LineBreak/><Run text="(субсидий)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="7" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств"/><LineBreak/><Run text="обязательного"/><LineBreak/><Run text="медицинского"/><LineBreak/><Run text="страхования"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="8" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств от"/><LineBreak/><Run text="приносящей доход"/><LineBreak/><Run text="деятельности"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="9" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Фонд начисленной"/><LineBreak/><Run text="заработной платы"/><LineBreak/><Run text="внешних"/><LineBreak/><Run text="совместителей -"/><LineBreak/><Run text="всего, тыс. руб."/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="10" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств"/><LineBreak/><Run text="бюджетов всех"/><LineBreak/><Run text="уровней"/><LineBreak/><Run text="(субсидий)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="11" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств"/><LineBreak/><Run text="обязательного"/><LineBreak/><Run text="медицинского"/><LineBreak/><Run text="страхования"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="12" r="0"><WrapPanel><TextBlockFake><inlines><Run text="в том числе за"/><LineBreak/><Run text="счет средств от"/><LineBreak/><Run text="приносящей доход"/><LineBreak/><Run text="деятельности"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="0" r="1"><WrapPanel/></Border>
<Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
<Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
<Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
<Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
<Border c="5" r="1"><WrapPanel><TextBlockFake text="3"/></WrapPanel></Border>
<Border c="6" r="1"><WrapPanel><TextBlockFake text="4"/></WrapPanel></Border>
<Border c="7" r="1"><WrapPanel><TextBlockFake text="5"/></WrapPanel></Border>
<Border c="8" r="1"><WrapPanel><TextBlockFake text="6"/></WrapPanel></Border>
<Border c="9" r="1"><WrapPanel><TextBlockFake text="7"/></WrapPanel></Border>
<Border c="10" r="1"><WrapPanel><TextBlockFake text="8"/></WrapPanel></Border>
<Border c="11" r="1"><WrapPanel><TextBlockFake text="9"/></WrapPanel></Border>
<Border c="12" r="1"><WrapPanel><TextBlockFake text="10"/></WrapPanel></Border>
<Border c="0" r="2"><WrapPanel/></Border>
<Border c="1" r="2"><WrapPanel><TextBlockFake text="Всего по организации (сумма строк 02-05)"/></WrapPanel></Border>
<Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
<Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="5" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="6" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="7" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="8" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="9" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="10" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="11" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="12" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="3"><WrapPanel/></Border>
<Border c="1" r="3"><WrapPanel><TextBlockFake><inlines><Run text="Врачи, имеющие высшее медицинское"/><LineBreak/><Run text="(фармацевтическое) или иное высшее образование,"/><LineBreak/><Run text="предоставляющие медицинские услуги (обеспечивающие"/><LineBreak/><Run text="предоставление медицинских услуг)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
<Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="5" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="6" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="7" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="8" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="9" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="10" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="11" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="12" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="4"><WrapPanel/></Border>
<Border c="1" r="4"><WrapPanel><TextBlockFake><inlines><Run text="Средний медицинский (фармацевтический) персонал"/><LineBreak/><Run text="(персонал, обеспечивающий условия для"/><LineBreak/><Run text="предоставления медицинских услуг)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
<Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="5" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="6" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="7" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="8" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="9" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="10" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="11" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="12" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="5"><WrapPanel/></Border>
<Border c="1" r="5"><WrapPanel><TextBlockFake><inlines><Run text="Младший медицинский персонал (персонал,"/><LineBreak/><Run text="обеспечивающий условия для предоставления"/><LineBreak/><Run text="медицинских услуг)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
<Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="5" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="6" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="7" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="8" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="9" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="10" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="11" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="12" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="6"><WrapPanel/></Border>
<Border c="1" r="6"><WrapPanel><TextBlockFake text="Прочий персонал"/></WrapPanel></Border>
<Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
<Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="5" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="6" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="7" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="8" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="9" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="10" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="11" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="12" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
</elems>
</GridSplittered2>
</tab>
</tabs>
</root>

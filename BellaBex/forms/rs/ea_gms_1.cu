<?xml version="1.0" encoding="utf-8"?>
<!-- 1-Т (ГМС) (ОКУД 0606003): шаблон формы Росстата для generic_rosstat; вкладка 0 - титульный лист, далее по разделу на вкладку. -->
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
<control id="1" name="Строка 01 равна сумме строк 02, 03, 09 по каждой графе" rule="{[1][01][*]} |=| sum({[1][02,03,09][*]})"/>
<control id="2" name="Строка 03 равна сумме строк 04-08 по каждой графе" rule="{[1][03][*]} |=| sum({[1][04-08][*]})"/>
<control id="3" name="Фактическая численность на конец периода (гр. 2) не больше численности по штату (гр. 1)" rule="{[1][*][2]} |&lt;=| {[1][*][1]}"/>
<control id="4" name="Фонд начисленной заработной платы с начала года (стр. 01 гр. 4) не меньше, чем в предыдущем периоде" rule="{[1][01][4]} |&gt;=| {{[1][01][4]}}" periodClause="np in (0402,0403,0404)"/>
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
<Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake><inlines><Run text="1-Т (ГМС). Сведения о численности и оплате труда работников государственных органов и"/><LineBreak/><Run text="органов местного самоуправления по категориям персонала"/></inlines></TextBlockFake></WrapPanel></Border>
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
<Border c="0" r="1"><WrapPanel><TextBlockFake text="0606003"/></WrapPanel></Border>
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
<Border c="0" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Раздел 1. Численность и оплата труда работников государственных органов и органов местного самоуправления по"/><LineBreak/><Run text="категориям персонала"/></inlines></TextBlockFake></WrapPanel></Border>
</elems>
</GridSplittered2>
<GridSplittered2 Id="section_rs" TagName="1" Required="True" Bordered="True">
<cols><col w="Auto"/><col w="330"/><col w="50"/><col w="100"/><col w="100"/><col w="100"/><col w="100"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel/></Border>
<Border c="1" r="0"><WrapPanel><TextBlockFake text="Категории персонала"/></WrapPanel></Border>
<Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
<Border c="3" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Численность по"/><LineBreak/><Run text="штату на конец"/><LineBreak/><Run text="отчетного"/><LineBreak/><Run text="периода, единиц"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="4" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Фактическая"/><LineBreak/><Run text="численность"/><LineBreak/><Run text="работников на"/><LineBreak/><Run text="конец отчетного"/><LineBreak/><Run text="периода, человек"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="5" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Среднесписочная"/><LineBreak/><Run text="численность"/><LineBreak/><Run text="работников за"/><LineBreak/><Run text="период с начала"/><LineBreak/><Run text="года, человек"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="6" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Фонд начисленной"/><LineBreak/><Run text="заработной платы"/><LineBreak/><Run text="работников"/><LineBreak/><Run text="списочного"/><LineBreak/><Run text="состава за"/><LineBreak/><Run text="период с начала"/><LineBreak/><Run text="года, тыс. руб."/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="0" r="1"><WrapPanel/></Border>
<Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
<Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
<Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
<Border c="4" r="1"><WrapPanel><TextBlockFake text="2"/></WrapPanel></Border>
<Border c="5" r="1"><WrapPanel><TextBlockFake text="3"/></WrapPanel></Border>
<Border c="6" r="1"><WrapPanel><TextBlockFake text="4"/></WrapPanel></Border>
<Border c="0" r="2"><WrapPanel/></Border>
<Border c="1" r="2"><WrapPanel><TextBlockFake text="Всего (сумма строк 02, 03, 09)"/></WrapPanel></Border>
<Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
<Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="3"><WrapPanel/></Border>
<Border c="1" r="3"><WrapPanel><TextBlockFake><inlines><Run text="Лица, замещающие государственные должности"/><LineBreak/><Run text="(муниципальные должности)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
<Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="4"><WrapPanel/></Border>
<Border c="1" r="4"><WrapPanel><TextBlockFake><inlines><Run text="Государственные гражданские служащие"/><LineBreak/><Run text="(муниципальные служащие) - всего (сумма строк"/><LineBreak/><Run text="04-08)"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
<Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="5"><WrapPanel/></Border>
<Border c="1" r="5"><WrapPanel><TextBlockFake text="в том числе замещающие должности: высшей группы"/></WrapPanel></Border>
<Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
<Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="6"><WrapPanel/></Border>
<Border c="1" r="6"><WrapPanel><TextBlockFake text="главной группы"/></WrapPanel></Border>
<Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
<Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="7"><WrapPanel/></Border>
<Border c="1" r="7"><WrapPanel><TextBlockFake text="ведущей группы"/></WrapPanel></Border>
<Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
<Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="8"><WrapPanel/></Border>
<Border c="1" r="8"><WrapPanel><TextBlockFake text="старшей группы"/></WrapPanel></Border>
<Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
<Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="9"><WrapPanel/></Border>
<Border c="1" r="9"><WrapPanel><TextBlockFake text="младшей группы"/></WrapPanel></Border>
<Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
<Border c="3" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
<Border c="0" r="10"><WrapPanel/></Border>
<Border c="1" r="10"><WrapPanel><TextBlockFake><inlines><Run text="Работники, замещающие должности, не являющиеся"/><LineBreak/><Run text="должностями государственной гражданской"/><LineBreak/><Run text="(муниципальной) службы"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="2" r="10"><WrapPanel><TextBlockFake text="09"/></WrapPanel></Border>
<Border c="3" r="10"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="4" r="10"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="5" r="10"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻1"/></WrapPanel></Border>
<Border c="6" r="10"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻15☺11☻1"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
</elems>
</GridSplittered2>
</tab>
</tabs>
</root>

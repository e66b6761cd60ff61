<?xml version="1.0" encoding="utf-8"?>
<!-- 3-фермер (ОКУД 0610063): шаблон формы Росстата для generic_rosstat; вкладка 0 - титульный лист, далее по разделу на вкладку. -->
<root>
<TabControl.Resources>
<Style Key="w80"><Setter Property="Control.Width" Value="80"/></Style>
<Style Key="w90"><Setter Property="Control.Width" Value="90"/></Style>
<Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
<Style Key="w200"><Setter Property="Control.Width" Value="200"/></Style>
<Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
</TabControl.Resources>
<refs>
<ref name="s_mes"><item>0201 - январь - июнь</item><item>0202 - январь - декабрь</item></ref>
</refs>
<rshelper>
<controls>
<control id="1" name="Поголовье крупного рогатого скота (стр. 01) не меньше поголовья коров (стр. 02)" rule="{[1][01][1]} |&gt;=| {[1][02][1]}"/>
<control id="2" name="Поголовье свиней (стр. 03) не меньше поголовья основных свиноматок (стр. 04)" rule="{[1][03][1]} |&gt;=| {[1][04][1]}"/>
<control id="3" name="Скот и птица на убой (стр. 01) не меньше суммы строк 02-05" rule="{[2][01][1]} |&gt;=| sum({[2][02-05][1]})"/>
<control id="4" name="Производство молока за январь - декабрь не меньше, чем за январь - июнь" rule="{[2][06][1]} |&gt;=| {{[2][06][1]}}" periodClause="np in (0202)"/>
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
<Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake text="3-фермер. Сведения о производстве продукции животноводства и поголовье скота"/></WrapPanel></Border>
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
<Border c="0" r="1"><WrapPanel><TextBlockFake text="0610063"/></WrapPanel></Border>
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
<Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 1. Поголовье скота и птицы на конец отчетного периода"/></WrapPanel></Border>
</elems>
</GridSplittered2>
<GridSplittered2 Id="section_rs" TagName="1" Required="True" Bordered="True">
<cols><col w="Auto"/><col w="330"/><col w="50"/><col w="100"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel/></Border>
<Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
<Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
<Border c="3" r="0"><WrapPanel><TextBlockFake><inlines><Run text="Фактически,"/><LineBreak/><Run text="голов"/></inlines></TextBlockFake></WrapPanel></Border>
<Border c="0" r="1"><WrapPanel/></Border>
<Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
<Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
<Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
<Border c="0" r="2"><WrapPanel/></Border>
<Border c="1" r="2"><WrapPanel><TextBlockFake text="Крупный рогатый скот"/></WrapPanel></Border>
<Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
<Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="3"><WrapPanel/></Border>
<Border c="1" r="3"><WrapPanel><TextBlockFake text="из него коровы"/></WrapPanel></Border>
<Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
<Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="4"><WrapPanel/></Border>
<Border c="1" r="4"><WrapPanel><TextBlockFake text="Свиньи"/></WrapPanel></Border>
<Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
<Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="5"><WrapPanel/></Border>
<Border c="1" r="5"><WrapPanel><TextBlockFake text="из них основные свиноматки"/></WrapPanel></Border>
<Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
<Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="6"><WrapPanel/></Border>
<Border c="1" r="6"><WrapPanel><TextBlockFake text="Овцы и козы"/></WrapPanel></Border>
<Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
<Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="7"><WrapPanel/></Border>
<Border c="1" r="7"><WrapPanel><TextBlockFake text="Лошади"/></WrapPanel></Border>
<Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
<Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="8"><WrapPanel/></Border>
<Border c="1" r="8"><WrapPanel><TextBlockFake text="Птица всех видов"/></WrapPanel></Border>
<Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
<Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
<Border c="0" r="9"><WrapPanel/></Border>
<Border c="1" r="9"><WrapPanel><TextBlockFake text="Пчелосемьи, штук"/></WrapPanel></Border>
<Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
<Border c="3" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻10☺11☻0"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
</elems>
</GridSplittered2>
</tab>
<tab text="Раздел 2">
<GridSplittered2>
<cols><col w="Auto"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><StackPanel>
<GridSplittered2>
<cols><col w="Auto"/></cols>
<rows><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel><TextBlockFake text="Раздел 2. Производство продукции животноводства за период с начала года"/></WrapPanel></Border>
</elems>
</GridSplittered2>
<GridSplittered2 Id="section_rs" TagName="2" Required="True" Bordered="True">
<cols><col w="Auto"/><col w="330"/><col w="50"/><col w="100"/></cols>
<rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
<elems>
<Border c="0" r="0"><WrapPanel/></Border>
<Border c="1" r="0"><WrapPanel><TextBlockFake text="Наименование показателя"/></WrapPanel></Border>
<Border c="2" r="0"><WrapPanel><TextBlockFake text="№ строки"/></WrapPanel></Border>
<Border c="3" r="0"><WrapPanel><TextBlockFake text="Фактически"/></WrapPanel></Border>
<Border c="0" r="1"><WrapPanel/></Border>
<Border c="1" r="1"><WrapPanel><TextBlockFake text="А"/></WrapPanel></Border>
<Border c="2" r="1"><WrapPanel><TextBlockFake text="Б"/></WrapPanel></Border>
<Border c="3" r="1"><WrapPanel><TextBlockFake text="1"/></WrapPanel></Border>
<Border c="0" r="2"><WrapPanel/></Border>
<Border c="1" r="2"><WrapPanel><TextBlockFake text="Скот и птица на убой (в живом весе), центнеров"/></WrapPanel></Border>
<Border c="2" r="2"><WrapPanel><TextBlockFake text="01"/></WrapPanel></Border>
<Border c="3" r="2"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="3"><WrapPanel/></Border>
<Border c="1" r="3"><WrapPanel><TextBlockFake text="в том числе: крупный рогатый скот"/></WrapPanel></Border>
<Border c="2" r="3"><WrapPanel><TextBlockFake text="02"/></WrapPanel></Border>
<Border c="3" r="3"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="4"><WrapPanel/></Border>
<Border c="1" r="4"><WrapPanel><TextBlockFake text="свиньи"/></WrapPanel></Border>
<Border c="2" r="4"><WrapPanel><TextBlockFake text="03"/></WrapPanel></Border>
<Border c="3" r="4"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="5"><WrapPanel/></Border>
<Border c="1" r="5"><WrapPanel><TextBlockFake text="овцы и козы"/></WrapPanel></Border>
<Border c="2" r="5"><WrapPanel><TextBlockFake text="04"/></WrapPanel></Border>
<Border c="3" r="5"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="6"><WrapPanel/></Border>
<Border c="1" r="6"><WrapPanel><TextBlockFake text="птица"/></WrapPanel></Border>
<Border c="2" r="6"><WrapPanel><TextBlockFake text="05"/></WrapPanel></Border>
<Border c="3" r="6"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="7"><WrapPanel/></Border>
<Border c="1" r="7"><WrapPanel><TextBlockFake text="Молоко, центнеров"/></WrapPanel></Border>
<Border c="2" r="7"><WrapPanel><TextBlockFake text="06"/></WrapPanel></Border>
<Border c="3" r="7"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="8"><WrapPanel/></Border>
<Border c="1" r="8"><WrapPanel><TextBlockFake text="Яйца, тысяч штук"/></WrapPanel></Border>
<Border c="2" r="8"><WrapPanel><TextBlockFake text="07"/></WrapPanel></Border>
<Border c="3" r="8"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="9"><WrapPanel/></Border>
<Border c="1" r="9"><WrapPanel><TextBlockFake text="Шерсть (в физическом весе), килограммов"/></WrapPanel></Border>
<Border c="2" r="9"><WrapPanel><TextBlockFake text="08"/></WrapPanel></Border>
<Border c="3" r="9"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
<Border c="0" r="10"><WrapPanel/></Border>
<Border c="1" r="10"><WrapPanel><TextBlockFake text="Мед, килограммов"/></WrapPanel></Border>
<Border c="2" r="10"><WrapPanel><TextBlockFake text="09"/></WrapPanel></Border>
<Border c="3" r="10"><WrapPanel><TextBoxFake StyleName="w90" restr="-1☻decimal☺10☻12☺11☻1"/></WrapPanel></Border>
</elems>
</GridSplittered2>
</StackPanel></Border>
</elems>
</GridSplittered2>
</tab>
</tabs>
</root>

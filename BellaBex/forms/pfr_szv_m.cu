<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the PFR form СЗВ-М (format of 21.06.2016), processor pfr_szv_m
     (WpfFormsRes/src/forms/pfr/szv/pfr_szv_m.cs). Every value is the inner text of an element
     panel tagged with the element name; only ЗЛ is clonable. -->
<root width="900">
 <TabControl.Resources>
  <Style Key="w150"><Setter Property="Control.Width" Value="150"/></Style>
  <Style Key="w300"><Setter Property="Control.Width" Value="300"/></Style>
  <Style Key="head"><Setter Property="Control.FontWeight" Value="Bold"/><Setter Property="Control.FontSize" Value="14"/></Style>
  <Style Key="bold"><Setter Property="Control.FontWeight" Value="Bold"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="szvm_tip_formy">
   <item>исхд - Исходная форма</item>
   <item>доп - Дополняющая форма</item>
   <item>отмн - Отменяющая форма</item>
  </ref>
 </refs>
 <tabs>
  <tab text="СЗВ-М">
   <GridSplittered2 TagName="СЗВ-М" Id="szvm" Required="True" Margin1="5" PartName="СЗВ-М">
    <cols><col w="260"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2"><WrapPanel HorizontalAlignment="Center"><TextBlockFake text="Сведения о застрахованных лицах (СЗВ-М)" StyleName="head"/></WrapPanel></Border>
     <Border c="0" r="1" cs="2"><StackPanel>
      <GridSplittered2 TagName="Страхователь" Id="Страхователь" Required="True" Margin1="2" PartName="Реквизиты страхователя">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="1. Реквизиты страхователя" StyleName="bold"/></WrapPanel></Border>
        <Border c="0" r="1"><StackPanel>
         <GridSplittered2 TagName="РегНомер" Required="True">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblРегНомер" text="Регистрационный номер в ПФР"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="РегНомер" TagName="РегНомер" IsInnerText="True" Required="True" StyleName="w150" restr="-1☻string☺1☻14☺4☻\d{3}-\d{3}-\d{6}" regExpInfo="Формат: XXX-XXX-XXXXXX" RefErrTxt="lblРегНомер"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2"><StackPanel>
         <GridSplittered2 TagName="ИНН" Required="True">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblИНН1" text="ИНН"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="ИНН1" TagName="ИНН" IsInnerText="True" Required="True" StyleName="w150" restr="-1☻integer☺3☻12☺13☻1" RefErrTxt="lblИНН1"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="3"><StackPanel>
         <GridSplittered2 TagName="КПП" Id="p27">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblКПП" text="КПП"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="КПП" TagName="КПП" IsInnerText="True" StyleName="w150" restr="-1☻string☺1☻9☺4☻\d{4}[0-9A-Z]{2}\d{3}" RefErrTxt="lblКПП"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="4"><StackPanel>
         <GridSplittered2 TagName="Наименование" Required="True">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblНаименование" text="Наименование (краткое)"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="Наименование" TagName="Наименование" IsInnerText="True" Required="True" StyleName="w300" restr="-1☻string☺2☻1" RefErrTxt="lblНаименование"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" cs="2"><StackPanel>
      <GridSplittered2 TagName="ОтчетныйПериод" Id="ОтчетныйПериод" Required="True" Margin1="2" PartName="Отчетный период">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="2. Отчетный период" StyleName="bold"/></WrapPanel></Border>
        <Border c="0" r="1"><StackPanel>
         <GridSplittered2 TagName="Месяц" Required="True">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblМесяц" text="Месяц (1-12)"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="Месяц" TagName="Месяц" IsInnerText="True" Required="True" StyleName="w150" restr="-1☻integer☺3☻2☺7☻1☺9☻12" RefErrTxt="lblМесяц"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2"><StackPanel>
         <GridSplittered2 TagName="КалендарныйГод" Required="True">
          <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblyear" text="Календарный год"/></WrapPanel></Border>
           <Border c="1" r="0"><WrapPanel><TextBoxFake Id="year" TagName="КалендарныйГод" IsInnerText="True" Required="True" StyleName="w150" restr="-1☻integer☺1☻4☺7☻2016☺9☻2099" RefErrTxt="lblyear"/></WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" cs="2"><StackPanel>
      <GridSplittered2 TagName="ТипФормы" Required="True" Margin1="2">
       <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblТипФормы" text="3. Тип формы (исхд/доп/отмн)" StyleName="bold"/></WrapPanel></Border>
        <Border c="1" r="0"><WrapPanel><RefBoxFake Id="ТипФормы" TagName="ТипФормы" IsInnerText="True" Required="True" ValueDefault="исхд" RefText="szvm_tip_formy" StyleName="w150" restr="-1☻string☺5☻исхд☺5☻доп☺5☻отмн" RefErrTxt="lblТипФормы"/></WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="4" cs="2"><StackPanel>
      <GridSplittered2 TagName="СписокЗЛ" Id="СписокЗЛ" Required="True" Margin1="2" PartName="Сведения о застрахованных лицах">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0"><WrapPanel><TextBlockFake text="4. Сведения о застрахованных лицах" StyleName="bold"/></WrapPanel></Border>
        <Border c="0" r="1"><StackPanel>
         <GridSplittered2 TagName="ЗЛ" Id="ЗЛ" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" Bordered="True" Margin1="4" Margin2="0,2,0,2" PartName="Застрахованное лицо">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0"><StackPanel>
            <GridSplittered2 TagName="НомерПП" Required="True">
             <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lbltbNumb" text="Номер по порядку"/></WrapPanel></Border>
              <Border c="1" r="0"><WrapPanel><TextBoxFake Id="tbNumb" TagName="НомерПП" IsInnerText="True" Required="True" ValueDefault="1" StyleName="w150" restr="-1☻integer☺3☻7☺7☻1" RefErrTxt="lbltbNumb"/></WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="1"><StackPanel>
            <GridSplittered2>
             <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0"><WrapPanel><TextBlockFake text="Выбрать из списка сотрудников"/></WrapPanel></Border>
              <Border c="1" r="0"><WrapPanel><RefBoxFake Id="emplo" Pass="True" RefText="custom:RefPluginEmplo" StyleName="w300"/></WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="2"><StackPanel>
            <GridSplittered2 TagName="ФИО">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0"><StackPanel>
               <GridSplittered2 TagName="УТ:Фамилия">
                <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblФамилия" text="Фамилия"/></WrapPanel></Border>
                 <Border c="1" r="0"><WrapPanel><TextBoxFake Id="Фамилия" TagName="УТ:Фамилия" IsInnerText="True" StyleName="w300" RefErrTxt="lblФамилия"/></WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
              <Border c="0" r="1"><StackPanel>
               <GridSplittered2 TagName="УТ:Имя">
                <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblИмя" text="Имя"/></WrapPanel></Border>
                 <Border c="1" r="0"><WrapPanel><TextBoxFake Id="Имя" TagName="УТ:Имя" IsInnerText="True" StyleName="w300" RefErrTxt="lblИмя"/></WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
              <Border c="0" r="2"><StackPanel>
               <GridSplittered2 TagName="УТ:Отчество">
                <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblОтчество" text="Отчество"/></WrapPanel></Border>
                 <Border c="1" r="0"><WrapPanel><TextBoxFake Id="Отчество" TagName="УТ:Отчество" IsInnerText="True" StyleName="w300" RefErrTxt="lblОтчество"/></WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="3"><StackPanel>
            <GridSplittered2 TagName="СНИЛС">
             <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblСНИЛС" text="СНИЛС (XXX-XXX-XXX YY)"/></WrapPanel></Border>
              <Border c="1" r="0"><WrapPanel><TextBoxFake Id="СНИЛС" TagName="СНИЛС" IsInnerText="True" StyleName="w150" RefErrTxt="lblСНИЛС"/></WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="4"><StackPanel>
            <GridSplittered2 TagName="ИНН">
             <cols><col w="250"/><col w="*"/></cols><rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0"><WrapPanel><TextBlockFake Id="lblИНН" text="ИНН"/></WrapPanel></Border>
              <Border c="1" r="0"><WrapPanel><TextBoxFake Id="ИНН" TagName="ИНН" IsInnerText="True" StyleName="w150" RefErrTxt="lblИНН"/></WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="5"><WrapPanel><TextBlockFake text="Дата и время формирования"/></WrapPanel></Border>
     <Border c="1" r="5"><WrapPanel><DateTimeFake Id="date" Pass="True"/></WrapPanel></Border>
     <Border c="0" r="6"><WrapPanel><TextBlockFake text="Дата заполнения"/></WrapPanel></Border>
     <Border c="1" r="6"><WrapPanel><TextBoxFake Id="zapoln" Pass="True" AC="True" StyleName="w150"/></WrapPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

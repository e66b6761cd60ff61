<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the simplified accounting statements (КНД 0710096, format 5.01), form NoBoUpr501 (BuhOtchGeneric): tab 0 title page, 1 address, 2 balance, 3 financial results, 4 and 5 placeholders the base class indexes (capital changes, cash flows), 6 use of target funds. -->
<root width="820">
 <TabControl.Resources>
  <Style Key="w60"><Setter Property="Control.Width" Value="60"/></Style>
  <Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
  <Style Key="w150"><Setter Property="Control.Width" Value="150"/></Style>
  <Style Key="w300"><Setter Property="Control.Width" Value="300"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
  <Style Key="sum"><Setter Property="Control.Width" Value="100"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="pr_podp"><item>1 - руководитель организации</item><item>2 - представитель организации</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2 Id="титул" TagName="Титул" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="4" z="0"><StackPanel>
      <GridSplittered2 Id="Подписант" TagName="Подписант" Required="True">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Подписант: признак"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <RefBoxFake Id="ПрПодп" TagName="ПрПодп" RefText="pr_podp" Required="True" StyleName="w60"/>
        </WrapPanel></Border>
        <Border c="0" r="1" cs="2" z="2"><StackPanel>
         <GridSplittered2 Id="ФИО" TagName="ФИО" Required="True">
          <cols><col w="250"/><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Фамилия"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <RefBoxFake Id="Фамилия" TagName="Фамилия" Required="True" StyleName="w300" restr="-1☻string☺3☻60"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><WrapPanel>
            <TextBlockFake text="Имя"/>
           </WrapPanel></Border>
           <Border c="1" r="1" z="3"><WrapPanel>
            <TextBoxFake Id="Имя" TagName="Имя" Required="True" StyleName="w300" restr="-1☻string☺3☻60"/>
           </WrapPanel></Border>
           <Border c="0" r="2" z="4"><WrapPanel>
            <TextBlockFake text="Отчество"/>
           </WrapPanel></Border>
           <Border c="1" r="2" z="5"><WrapPanel>
            <TextBoxFake Id="Отчество" TagName="Отчество" StyleName="w300" restr="-1☻string☺3☻60"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2" cs="2" z="3"><StackPanel>
         <GridSplittered2 Id="СвПред" TagName="СвПред">
          <cols><col w="250"/><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Документ, подтверждающий полномочия представителя"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="НаимДок" TagName="НаимДок" StyleName="w400" restr="-1☻string☺3☻120"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><WrapPanel>
            <TextBlockFake text="Наименование организации-представителя"/>
           </WrapPanel></Border>
           <Border c="1" r="1" z="3"><WrapPanel>
            <TextBoxFake Id="НаимОргПодпис" TagName="НаимОрг" StyleName="w400" restr="-1☻string☺3☻1000"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="0" z="1"><WrapPanel>
      <TextBlockFake text="Упрощенная бухгалтерская (финансовая) отчетность" Id="a131"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="2"><WrapPanel>
      <TextBlockFake text="Титульный лист"/>
     </WrapPanel></Border>
     <Border c="0" r="2" z="3"><StackPanel>
      <GridSplittered2 Id="атрибы дока" TagName="СвДок" Required="True">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Дата документа"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <DateTimeFake Id="ДатаДок1" TagName="ДатаДок" Required="True" Pass="True"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel>
         <TextBlockFake text="Код периода"/>
        </WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel>
         <RefBoxFake Id="Период" TagName="Период" Required="True" StyleName="w60"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel>
         <TextBlockFake text="Отчетный год"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel>
         <TextBoxFake Id="ОтчетГод" TagName="ОтчетГод" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/>
        </WrapPanel></Border>
        <Border c="0" r="3" z="6"><WrapPanel>
         <TextBlockFake text="Код налогового органа"/>
        </WrapPanel></Border>
        <Border c="1" r="3" z="7"><WrapPanel>
         <TextBoxFake Id="КодНО" TagName="КодНО" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/>
        </WrapPanel></Border>
        <Border c="0" r="4" z="8"><WrapPanel>
         <TextBlockFake text="Номер корректировки"/>
        </WrapPanel></Border>
        <Border c="1" r="4" z="9"><WrapPanel>
         <TextBoxFake Id="НомКорр" TagName="НомКорр" Required="True" StyleName="w60" restr="-1☻string☺3☻3☺4☻[0-9]{1,3}"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" z="4"><StackPanel>
      <GridSplittered2 Id="111" TagName="СвОрг" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Сведения об организации"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2 Id="НПЮЛ" TagName="НПЮЛ" Required="True">
          <cols><col w="250"/><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="ИНН"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="инн_id" TagName="ИННЮЛ" Required="True" StyleName="w100" restr="-1☻string☺1☻10"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><WrapPanel>
            <TextBlockFake text="КПП"/>
           </WrapPanel></Border>
           <Border c="1" r="1" z="3"><WrapPanel>
            <RefBoxFake Id="кпп_id" TagName="КПП" Required="True" CanAC="True" AC="True" StyleName="w100" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}"/>
           </WrapPanel></Border>
           <Border c="0" r="2" z="4"><WrapPanel>
            <TextBlockFake text="Наименование организации"/>
           </WrapPanel></Border>
           <Border c="1" r="2" z="5"><WrapPanel>
            <TextBoxFake Id="НаимОрг" TagName="НаимОрг" Required="True" CanAC="True" AC="True" StyleName="w400" restr="-1☻string☺3☻1000"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2" z="2"><StackPanel>
         <GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True">
          <cols><col w="250"/><col w="*"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="ИНН индивидуального предпринимателя"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="инн_id" TagName="ИННФЛ" StyleName="w100" restr="-1☻string☺1☻12"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="3" z="3"><StackPanel>
         <GridSplittered2 Id="atribsNp" TagName="atribsNp" Required="True">
          <cols><col w="250"/><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Единица измерения по ОКЕИ"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <RefBoxFake Id="ОКЕИ" TagName="ОКЕИ" RefText="okei" Required="True" Pass="True" StyleName="w60"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><WrapPanel>
            <TextBlockFake text="Дата утверждения отчетности"/>
           </WrapPanel></Border>
           <Border c="1" r="1" z="3"><WrapPanel>
            <DateTimeFake Id="ДатаУтвОтч" TagName="ДатаУтвОтч" Pass="True"/>
           </WrapPanel></Border>
           <Border c="0" r="2" z="4"><WrapPanel>
            <TextBlockFake text="Вид деятельности по ОКВЭД"/>
           </WrapPanel></Border>
           <Border c="1" r="2" z="5"><WrapPanel>
            <RefBoxFake Id="ОКВЭД" TagName="ОКВЭД" StyleName="w100" restr="-1☻string☺3☻8☺4☻[0-9]{2}(\.[0-9]{1,2}){0,2}"/>
           </WrapPanel></Border>
           <Border c="0" r="3" z="6"><WrapPanel>
            <TextBlockFake text="Организационно-правовая форма по ОКОПФ"/>
           </WrapPanel></Border>
           <Border c="1" r="3" z="7"><WrapPanel>
            <TextBoxFake Id="ОКОПФ" TagName="ОКОПФ" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺3☻5☺4☻[0-9]{2}|[0-9]{5}"/>
           </WrapPanel></Border>
           <Border c="0" r="4" z="8"><WrapPanel>
            <TextBlockFake text="Форма собственности по ОКФС"/>
           </WrapPanel></Border>
           <Border c="1" r="4" z="9"><WrapPanel>
            <TextBoxFake Id="ОКФС" TagName="ОКФС" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻2☺4☻[0-9]{2}"/>
           </WrapPanel></Border>
           <Border c="0" r="5" z="10"><WrapPanel>
            <TextBlockFake text="Код по ОКПО"/>
           </WrapPanel></Border>
           <Border c="1" r="5" z="11"><WrapPanel>
            <TextBoxFake Id="ОКПО" TagName="ОКПО" Required="True" CanAC="True" AC="True" StyleName="w100" restr="-1☻string☺3☻10☺4☻[0-9]{8}|[0-9]{10}"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Адрес">
   <GridSplittered2 Id="адрес">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Адрес организации в Российской Федерации"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2 Id="АдрРФ" TagName="АдрРФ">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Почтовый индекс"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake Id="Индекс" TagName="Индекс" StyleName="w60" restr="-1☻string☺1☻6☺4☻[0-9]{6}"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel>
         <TextBlockFake text="Код региона"/>
        </WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel>
         <TextBoxFake Id="КодРегион" TagName="КодРегион" Required="True" StyleName="w60" restr="-1☻string☺1☻2☺4☻[0-9]{2}"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel>
         <TextBlockFake text="Район"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel>
         <TextBoxFake Id="Район" TagName="Район" StyleName="w300" restr="-1☻string☺3☻50"/>
        </WrapPanel></Border>
        <Border c="0" r="3" z="6"><WrapPanel>
         <TextBlockFake text="Город"/>
        </WrapPanel></Border>
        <Border c="1" r="3" z="7"><WrapPanel>
         <TextBoxFake Id="Город" TagName="Город" StyleName="w300" restr="-1☻string☺3☻50"/>
        </WrapPanel></Border>
        <Border c="0" r="4" z="8"><WrapPanel>
         <TextBlockFake text="Населенный пункт"/>
        </WrapPanel></Border>
        <Border c="1" r="4" z="9"><WrapPanel>
         <TextBoxFake Id="НаселПункт" TagName="НаселПункт" StyleName="w300" restr="-1☻string☺3☻50"/>
        </WrapPanel></Border>
        <Border c="0" r="5" z="10"><WrapPanel>
         <TextBlockFake text="Улица"/>
        </WrapPanel></Border>
        <Border c="1" r="5" z="11"><WrapPanel>
         <TextBoxFake Id="Улица" TagName="Улица" StyleName="w300" restr="-1☻string☺3☻50"/>
        </WrapPanel></Border>
        <Border c="0" r="6" z="12"><WrapPanel>
         <TextBlockFake text="Дом"/>
        </WrapPanel></Border>
        <Border c="1" r="6" z="13"><WrapPanel>
         <TextBoxFake Id="Дом" TagName="Дом" StyleName="w100" restr="-1☻string☺3☻20"/>
        </WrapPanel></Border>
        <Border c="0" r="7" z="14"><WrapPanel>
         <TextBlockFake text="Корпус"/>
        </WrapPanel></Border>
        <Border c="1" r="7" z="15"><WrapPanel>
         <TextBoxFake Id="Корпус" TagName="Корпус" StyleName="w100" restr="-1☻string☺3☻20"/>
        </WrapPanel></Border>
        <Border c="0" r="8" z="16"><WrapPanel>
         <TextBlockFake text="Квартира (офис)"/>
        </WrapPanel></Border>
        <Border c="1" r="8" z="17"><WrapPanel>
         <TextBoxFake Id="Кварт" TagName="Кварт" StyleName="w100" restr="-1☻string☺3☻20"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Баланс">
   <GridSplittered2 TagName="Баланс" Id="Баланс" Required="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Бухгалтерский баланс (ОКУД 0710001)"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2>
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Код"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="На 31 декабря отчетного года"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="На 31 декабря предыдущего года"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="На 31 декабря года, предшествующего предыдущему"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" z="2"><StackPanel>
      <GridSplittered2 TagName="Актив" Id="Актив" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="2" r="2" z="0"><WrapPanel>
         <TextBoxFake Id="a1600_1" TagName="СумОтч" AC="True" Formula="[a1150_1]+[a1170_1]+[a1210_1]+[a1250_1]+[a1230_1]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="2" z="1"><WrapPanel>
         <TextBoxFake Id="a1600_2" TagName="СумПрдщ" AC="True" Formula="[a1150_2]+[a1170_2]+[a1210_2]+[a1250_2]+[a1230_2]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="2" z="2"><WrapPanel>
         <TextBoxFake Id="a1600_3" TagName="СумПрдшв" AC="True" Formula="[a1150_3]+[a1170_3]+[a1210_3]+[a1250_3]+[a1230_3]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="3"><WrapPanel>
         <TextBlockFake text="БАЛАНС"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="4"><WrapPanel>
         <TextBlockFake text="1600"/>
        </WrapPanel></Border>
        <Border c="0" r="0" cs="5" z="5"><WrapPanel>
         <TextBlockFake text="АКТИВ"/>
        </WrapPanel></Border>
        <Border c="0" r="1" cs="5" z="6"><StackPanel>
         <GridSplittered2 TagName="МатВнеАкт">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Материальные внеоборотные активы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1150"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1150_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1150_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1150_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="НеМатФинАкт">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Нематериальные, финансовые и другие внеоборотные активы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1170"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1170_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1170_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1170_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Запасы">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Запасы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1210"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1210_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1210_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1210_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДенежнСр">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Денежные средства и денежные эквиваленты"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1250"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1250_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1250_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1250_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ФинВлож">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Финансовые и другие оборотные активы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1230"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1230_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1230_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1230_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" z="3"><WrapPanel>
      <TextBlockFake text="Показатели 1350 и 1360 заполняются вместо 1300 (переключение — исключением строки)"/>
     </WrapPanel></Border>
     <Border c="0" r="4" z="4"><StackPanel>
      <GridSplittered2 TagName="Пассив" Id="Пассив" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="2" r="2" z="0"><WrapPanel>
         <TextBoxFake Id="p1700_1" TagName="СумОтч" AC="True" Formula="[p1300_1]+[p1350_1]+[p1360_1]+[p1410_1]+[p1450_1]+[p1510_1]+[p1520_1]+[p1550_1]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="2" z="1"><WrapPanel>
         <TextBoxFake Id="p1700_2" TagName="СумПрдщ" AC="True" Formula="[p1300_2]+[p1350_2]+[p1360_2]+[p1410_2]+[p1450_2]+[p1510_2]+[p1520_2]+[p1550_2]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="2" z="2"><WrapPanel>
         <TextBoxFake Id="p1700_3" TagName="СумПрдшв" AC="True" Formula="[p1300_3]+[p1350_3]+[p1360_3]+[p1410_3]+[p1450_3]+[p1510_3]+[p1520_3]+[p1550_3]" Required="True" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="3"><WrapPanel>
         <TextBlockFake text="БАЛАНС"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="4"><WrapPanel>
         <TextBlockFake text="1700"/>
        </WrapPanel></Border>
        <Border c="0" r="0" cs="5" z="5"><WrapPanel>
         <TextBlockFake text="ПАССИВ"/>
        </WrapPanel></Border>
        <Border c="0" r="1" cs="5" z="6"><StackPanel>
         <GridSplittered2 TagName="КапРез" Id="КапРез" IsExcludable="True" Excluded="False" IsSelectable="True">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Капитал и резервы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1300"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1300_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1300_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1300_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ЦелевСредства" Id="ЦелевСредства" IsExcludable="True" Excluded="True" IsSelectable="True">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Целевые средства"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1350"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1350_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1350_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1350_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ФондИмущИнЦФ" Id="ФондИмущИнЦФ" IsExcludable="True" Excluded="True" IsSelectable="True">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Фонд недвижимого и особо ценного движимого имущества и иные целевые фонды"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1360"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1360_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1360_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1360_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДлгЗаемСредств">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Долгосрочные заемные средства"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1410"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1410_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1410_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1410_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДрДолгосрОбяз">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Другие долгосрочные обязательства"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1450"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1450_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1450_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1450_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="КртЗаемСредств">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Краткосрочные заемные средства"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1510"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1510_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1510_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1510_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="КредитЗадолж">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Кредиторская задолженность"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1520"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1520_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1520_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1520_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДрКраткосрОбяз">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Другие краткосрочные обязательства"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="1550"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1550_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1550_2"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="p1550_3"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Финансовые результаты">
   <GridSplittered2 TagName="ПрибУб" Id="ПрибУб" IsExcludable="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет о финансовых результатах (ОКУД 0710002)"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2>
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Код"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="За отчетный год"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="За предыдущий год"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" z="2"><StackPanel>
      <GridSplittered2 TagName="Выруч">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Выручка"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2110"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="РасхОбДеят">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Расходы по обычной деятельности"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2120"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ПроцУпл">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Проценты к уплате"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2330"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ПрочДоход">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Прочие доходы"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2340"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ПрочРасход">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Прочие расходы"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2350"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="НалПриб">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Налоги на прибыль (доходы)"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2410"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ЧистПрибУб">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Чистая прибыль (убыток)"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2400"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Изменения капитала">
   <GridSplittered2 TagName="СлужИзмКап" Id="изм_кап" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет об изменениях капитала в составе упрощенной отчетности не представляется"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2 Id="uvel_pred" TagName="УвелПред">
       <cols><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake Id="b0" TagName="b0" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake Id="b1" TagName="b1" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake Id="b2" TagName="b2" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake Id="b3" TagName="b3" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake Id="b4" TagName="b4" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake Id="b5" TagName="b5" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="6"><WrapPanel>
         <TextBoxFake Id="a0" TagName="a0" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="1" r="1" z="7"><WrapPanel>
         <TextBoxFake Id="a1" TagName="a1" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="2" r="1" z="8"><WrapPanel>
         <TextBoxFake Id="a2" TagName="a2" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="3" r="1" z="9"><WrapPanel>
         <TextBoxFake Id="a3" TagName="a3" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="4" r="1" z="10"><WrapPanel>
         <TextBoxFake Id="a4" TagName="a4" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="5" r="1" z="11"><WrapPanel>
         <TextBoxFake Id="a5" TagName="a5" Invisible="True"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="umen_pred" TagName="УменПред">
       <cols><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake Id="b0" TagName="b0" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake Id="b1" TagName="b1" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake Id="b2" TagName="b2" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake Id="b3" TagName="b3" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake Id="b4" TagName="b4" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake Id="b5" TagName="b5" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="6"><WrapPanel>
         <TextBoxFake Id="a0" TagName="a0" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="1" r="1" z="7"><WrapPanel>
         <TextBoxFake Id="a1" TagName="a1" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="2" r="1" z="8"><WrapPanel>
         <TextBoxFake Id="a2" TagName="a2" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="3" r="1" z="9"><WrapPanel>
         <TextBoxFake Id="a3" TagName="a3" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="4" r="1" z="10"><WrapPanel>
         <TextBoxFake Id="a4" TagName="a4" Invisible="True"/>
        </WrapPanel></Border>
        <Border c="5" r="1" z="11"><WrapPanel>
         <TextBoxFake Id="a5" TagName="a5" Invisible="True"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Движение денежных средств">
   <GridSplittered2 Id="движ_ден">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет о движении денежных средств в составе упрощенной отчетности не представляется"/>
     </WrapPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Целевое использование средств">
   <GridSplittered2 TagName="ЦелИсп" Id="ЦелИсп" IsExcludable="True" Excluded="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет о целевом использовании средств (ОКУД 0710006)"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2>
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Код"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="За отчетный год"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="За предыдущий год"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" z="2"><StackPanel>
      <GridSplittered2 TagName="ОстатНачОтч" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Остаток средств на начало отчетного года"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="6100"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" z="3"><StackPanel>
      <GridSplittered2 TagName="Поступило" Id="Поступило" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="2" r="2" z="0"><WrapPanel>
         <TextBoxFake Id="u6200_1" TagName="СумОтч" AC="True" Formula="[u6210_1]+[u6215_1]+[u6220_1]+[u6230_1]+[u6240_1]+[u6250_1]" Required="False" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="2" z="1"><WrapPanel>
         <TextBoxFake Id="u6200_2" TagName="СумПред" AC="True" Formula="[u6210_2]+[u6215_2]+[u6220_2]+[u6230_2]+[u6240_2]+[u6250_2]" Required="False" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="2"><WrapPanel>
         <TextBlockFake text="Всего поступило средств"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="3"><WrapPanel>
         <TextBlockFake text="6200"/>
        </WrapPanel></Border>
        <Border c="0" r="0" cs="4" z="4"><WrapPanel>
         <TextBlockFake text="Поступило средств"/>
        </WrapPanel></Border>
        <Border c="0" r="1" cs="4" z="5"><StackPanel>
         <GridSplittered2 TagName="ВступВзнос">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Вступительные взносы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6210"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6210_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6210_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ЧленВзнос">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Членские взносы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6215"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6215_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6215_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ЦелВзнос">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Целевые взносы"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6220"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6220_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6220_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДобрИмВзнос">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Добровольные имущественные взносы и пожертвования"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6230"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6230_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6230_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ПрибПрДеят">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Прибыль от приносящей доход деятельности"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6240"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6240_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6240_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Прочие">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Прочие"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6250"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6250_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="u6250_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="4" z="4"><StackPanel>
      <GridSplittered2 TagName="Использовано" Id="Использовано" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="2" r="2" z="0"><WrapPanel>
         <TextBoxFake Id="i6300_1" TagName="СумОтч" AC="True" Formula="[i6310_1]+[i6320_1]+[i6330_1]+[i6350_1]" Required="False" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="2" z="1"><WrapPanel>
         <TextBoxFake Id="i6300_2" TagName="СумПред" AC="True" Formula="[i6310_2]+[i6320_2]+[i6330_2]+[i6350_2]" Required="False" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="0" r="2" z="2"><WrapPanel>
         <TextBlockFake text="Всего использовано средств"/>
        </WrapPanel></Border>
        <Border c="1" r="2" z="3"><WrapPanel>
         <TextBlockFake text="6300"/>
        </WrapPanel></Border>
        <Border c="0" r="0" cs="4" z="4"><WrapPanel>
         <TextBlockFake text="Использовано средств"/>
        </WrapPanel></Border>
        <Border c="0" r="1" cs="4" z="5"><StackPanel>
         <GridSplittered2 TagName="РасхЦелМер">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Расходы на целевые мероприятия"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6310"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6310_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6310_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="РасхСодАУ">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Расходы на содержание аппарата управления"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6320"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6320_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6320_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ПриобОСИн">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Приобретение основных средств, инвентаря и иного имущества"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6330"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6330_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6330_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Прочие">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Прочие"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6350"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6350_1"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="i6350_2"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="5" z="5"><StackPanel>
      <GridSplittered2 TagName="ОстатКонОтч" Required="True">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Остаток средств на конец отчетного года"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="6400"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the accounting statements (КНД 0710099, format 5.06), form NoBuhotch506 (BuhOtchGeneric): tab 0 title page, 1 address, 2 balance, 4 financial results, 6 capital changes, 8 cash flows, 10 use of target funds; tabs 3, 5, 7, 9, 11 hold the templates of the extra rows (ВПок...) of the page before them. -->
<root width="840">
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
      <TextBlockFake text="Бухгалтерская (финансовая) отчетность" Id="a131"/>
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
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Бухгалтерский баланс (ОКУД 0710001)"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2>
       <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Пояснения"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="Код"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="На отчетную дату"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="На 31 декабря предыдущего года"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBlockFake text="На 31 декабря года, предшествующего предыдущему"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" z="2"><StackPanel>
      <GridSplittered2 TagName="Актив" Id="Актив" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="3" z="0"><StackPanel>
         <GridSplittered2 TagName="itogo3" PassHalf="True">
          <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="БАЛАНС"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBlockFake text="1600"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="b1a" AC="True" Required="True"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="b1b" AC="True" Required="True"/>
           </WrapPanel></Border>
           <Border c="5" r="0" z="5"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="b1c" AC="True" Required="True"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="0" z="1"><WrapPanel>
         <TextBlockFake text="АКТИВ"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><StackPanel>
         <GridSplittered2 TagName="ВнеОбА" Id="ВнеОбА" NameRef="nrВнеОбА">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo1" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу I"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1100"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum11a" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum11b" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum11c" AC="True"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="I. ВНЕОБОРОТНЫЕ АКТИВЫ"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="НематАкт">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Нематериальные активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1110"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="РезИсслед">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Результаты исследований и разработок"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1120"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="НеМатПоискАкт">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Нематериальные поисковые активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1130"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="МатПоискАкт">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Материальные поисковые активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1140"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОснСр">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Основные средства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1150"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДоходВлМатЦен">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Доходные вложения в материальные ценности"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1160"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ФинВлож">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Финансовые вложения"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1170"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОтлНалАкт">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Отложенные налоговые активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1180"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочВнеОбА">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Прочие внеоборотные активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1190"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2" z="3"><StackPanel>
         <GridSplittered2 TagName="ОбА" Id="ОбА" NameRef="nrОбА">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo2" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу II"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1200"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum12a" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum12b" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum12c" AC="True"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="II. ОБОРОТНЫЕ АКТИВЫ"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="Запасы">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Запасы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1210"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="НДСПриобрЦен">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Налог на добавленную стоимость по приобретенным ценностям"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1220"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДебЗад">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Дебиторская задолженность"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1230"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ФинВлож">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Финансовые вложения (за исключением денежных эквивалентов)"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1240"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДенежнСр">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Денежные средства и денежные эквиваленты"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1250"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочОбА">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Прочие оборотные активы"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1260"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" z="3"><StackPanel>
      <GridSplittered2 TagName="Пассив" Id="Пассив" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="4" z="0"><StackPanel>
         <GridSplittered2 TagName="itogo8" PassHalf="True">
          <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="БАЛАНС"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBlockFake text="1700"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="b2a" AC="True" Required="True"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="b2b" AC="True" Required="True"/>
           </WrapPanel></Border>
           <Border c="5" r="0" z="5"><WrapPanel>
            <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="b2c" AC="True" Required="True"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="0" z="1"><WrapPanel>
         <TextBlockFake text="ПАССИВ (раздел III заполняется одним из двух вариантов: исключите ненужный)"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><StackPanel>
         <GridSplittered2 TagName="КапРез" Id="КапРез" NameRef="nrКапРез" IsExcludable="True" Excluded="False" IsSelectable="True">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo4" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу III"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1300"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13a"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13b"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13c"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="III. КАПИТАЛ И РЕЗЕРВЫ"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="УставКапитал">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Уставный капитал (складочный капитал, уставный фонд, вклады товарищей)"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1310"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="СобствАкции">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Собственные акции, выкупленные у акционеров"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1320"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПереоцВнеОбА">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Переоценка внеоборотных активов"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1340"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДобКапитал">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Добавочный капитал (без переоценки)"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1350"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="РезКапитал">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Резервный капитал"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1360"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="НераспПриб">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Нераспределенная прибыль (непокрытый убыток)"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1370"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ЦелевФин" Id="ЦелевФин" NameRef="nrКапРез" IsExcludable="True" Excluded="True" IsSelectable="True">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo5" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу III"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1300"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13a1"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13b1"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum13c1"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="III. ЦЕЛЕВОЕ ФИНАНСИРОВАНИЕ"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="ПаевФонд">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Паевой фонд"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1310"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ЦелКапитал">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Целевой капитал"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1320"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ЦелСредства">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Целевые средства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1350"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ФондНедвИмущ">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Фонд недвижимого и особо ценного движимого имущества"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1360"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="РезИнЦелФонд">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Резервный и иные целевые фонды"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1370"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2" z="3"><StackPanel>
         <GridSplittered2 TagName="ДолгосрОбяз" Id="ДолгосрОбяз" NameRef="nrДолгОб">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo6" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу IV"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1400"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum14a" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum14b" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum14c" AC="True"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="IV. ДОЛГОСРОЧНЫЕ ОБЯЗАТЕЛЬСТВА"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="ЗаемСредств">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Заемные средства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1410"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОтложНалОбяз">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Отложенные налоговые обязательства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1420"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОценОбяз">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Оценочные обязательства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1430"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочОбяз">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Прочие обязательства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1450"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="3" z="4"><StackPanel>
         <GridSplittered2 TagName="КраткосрОбяз" Id="КраткосрОбяз" NameRef="nrКратОб">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="itogo7" PassHalf="True">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Итого по разделу V"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1500"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum15a" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum15b" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15" Id="sum15c" AC="True"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="V. КРАТКОСРОЧНЫЕ ОБЯЗАТЕЛЬСТВА"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="ЗаемСредств">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Заемные средства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1510"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КредитЗадолж">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Кредиторская задолженность"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1520"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДоходБудущ">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Доходы будущих периодов"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1530"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОценОбяз">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Оценочные обязательства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1540"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочОбяз">
             <cols><col w="40"/><col w="330"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="Прочие обязательства"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBlockFake text="1550"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Баланс: доп. строки">
   <GridSplittered2 Id="рас_баланс" TagName="РасБаланс" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><StackPanel>
      <TextBlockFake text="Дополнительные строки бухгалтерского баланса (добавляются кнопкой копирования блока)"/>
      <TextBlockFake text="Раздел I. Внеоборотные активы"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПрдщ"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="СумПрдшв"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокВнеОбА" Ref="nrВнеОбА" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Раздел II. Оборотные активы"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПрдщ"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="СумПрдшв"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокОбА" Ref="nrОбА" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Раздел III. Капитал и резервы (целевое финансирование)"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПрдщ"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="СумПрдшв"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="ВПокКапРезId" TagName="ВПокКапРез" Ref="nrКапРез" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Раздел IV. Долгосрочные обязательства"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПрдщ"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="СумПрдшв"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокДолгОб" Ref="nrДолгОб" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Раздел V. Краткосрочные обязательства"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПрдщ"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="СумПрдшв"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокКратОб" Ref="nrКратОб" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Финансовые результаты">
   <GridSplittered2 TagName="ПрибУб" Id="ПрибУб" IsExcludable="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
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
      <GridSplittered2 TagName="СебестПрод">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Себестоимость продаж"/>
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
      <GridSplittered2 TagName="ВалПрибыль">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Валовая прибыль (убыток)"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2100"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="КомРасход">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Коммерческие расходы"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2210"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="УпрРасход">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Управленческие расходы"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2220"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Descr="1"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ПрибПрод">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Прибыль (убыток) от продаж"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2200"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ДоходОтУчаст">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Доходы от участия в других организациях"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2310"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ПроцПолуч">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Проценты к получению"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2320"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
      <GridSplittered2 TagName="ПрибУбДоНал">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Прибыль (убыток) до налогообложения"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2300"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ТекНалПриб">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Текущий налог на прибыль"/>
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
      <GridSplittered2 TagName="ПостНалОбяз">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="в т.ч. постоянные налоговые обязательства (активы)"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2421"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ИзмНалОбяз">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Изменение отложенных налоговых обязательств"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2430"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ИзмНалАкт">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Изменение отложенных налоговых активов"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2450"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="Прочее">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Прочее"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="2460"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
     <Border c="0" r="3" z="3"><StackPanel>
      <GridSplittered2 TagName="Справочно">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Справочно"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2 TagName="БазПрибылАкц">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Базовая прибыль (убыток) на акцию"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="2900"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="РазводПрибылАкц">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Разводненная прибыль (убыток) на акцию"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="2910"/>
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
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Фин. результаты: доп. строки">
   <GridSplittered2 Id="рас_прибуб">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Дополнительные строки к отчету о финансовых результатах не заполняются"/>
     </WrapPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Изменения капитала">
   <GridSplittered2 TagName="ОтчетИзмКап" Id="ОтчетИзмКап" IsExcludable="True" Excluded="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет об изменениях капитала (ОКУД 0710003)"/>
     </WrapPanel></Border>
     <Border c="0" r="1" z="1"><StackPanel>
      <GridSplittered2 TagName="ДвиженКап" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="1. Движение капитала"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2>
          <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Наименование показателя"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="Код"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Уставный капитал"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBlockFake text="Собственные акции, выкупленные у акционеров"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBlockFake text="Добавочный капитал"/>
           </WrapPanel></Border>
           <Border c="5" r="0" z="5"><WrapPanel>
            <TextBlockFake text="Резервный капитал"/>
           </WrapPanel></Border>
           <Border c="6" r="0" z="6"><WrapPanel>
            <TextBlockFake text="Нераспределенная прибыль (непокрытый убыток)"/>
           </WrapPanel></Border>
           <Border c="7" r="0" z="7"><WrapPanel>
            <TextBlockFake text="Итого"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Кап31ДекПред">
          <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Величина капитала на 31 декабря года, предшествующего предыдущему"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="3100"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="5" r="0" z="5"><WrapPanel>
            <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="6" r="0" z="6"><WrapPanel>
            <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="7" r="0" z="7"><WrapPanel>
            <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="2" z="2"><StackPanel>
         <GridSplittered2 TagName="ПредГод" Required="True" NameRef="nrДвижПред">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="За предыдущий год"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="1"><StackPanel>
            <GridSplittered2 TagName="УвеличКапитал" Id="uvel_pred" NameRef="nrУвелПред">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/><row h="Auto"/></rows>
             <elems>
              <Border c="2" r="0" z="0"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b0" AC="True"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="1"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="b1" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b2" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b3" AC="True"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="b4" AC="True"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="b5" AC="True"/>
              </WrapPanel></Border>
              <Border c="0" r="0" z="6"><WrapPanel>
               <TextBlockFake text="Увеличение капитала — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="7"><WrapPanel>
               <TextBlockFake text="3210"/>
              </WrapPanel></Border>
              <Border c="0" r="1" cs="8" z="8"><StackPanel>
               <GridSplittered2 TagName="ЧистПриб">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="в том числе: чистая прибыль"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3211"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ПереоцИмущ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="переоценка имущества"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3212"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ДохУвелКап">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="доходы, относящиеся непосредственно на увеличение капитала"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3213"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ДопВыпАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="дополнительный выпуск акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3214"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УвелНомАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="увеличение номинальной стоимости акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3215"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РеоргЮЛ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="реорганизация юридического лица"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3216"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="УменКапитал" Id="umen_pred" NameRef="nrУменПред">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/><row h="Auto"/></rows>
             <elems>
              <Border c="2" r="0" z="0"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b0" AC="True"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="1"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="b1" AC="True"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b2" AC="True"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="b3" AC="True"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="b4" AC="True"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="b5" AC="True"/>
              </WrapPanel></Border>
              <Border c="0" r="0" z="6"><WrapPanel>
               <TextBlockFake text="Уменьшение капитала — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="7"><WrapPanel>
               <TextBlockFake text="3220"/>
              </WrapPanel></Border>
              <Border c="0" r="1" cs="8" z="8"><StackPanel>
               <GridSplittered2 TagName="Убыток">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="в том числе: убыток"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3221"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ПереоцИмущ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="переоценка имущества"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3222"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РасхУменКап">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="расходы, относящиеся непосредственно на уменьшение капитала"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3223"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УменНомАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="уменьшение номинальной стоимости акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3224"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УменКолАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="уменьшение количества акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3225"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РеоргЮЛ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="реорганизация юридического лица"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3226"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="Дивиденды">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="дивиденды"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3227"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="a1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="a3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="a4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="a5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="2" z="2"><StackPanel>
            <GridSplittered2 TagName="ИзмДобавКап">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Изменение добавочного капитала"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3230"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ИзмРезервКап">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Изменение резервного капитала"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3240"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="Кап31дек">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Величина капитала на 31 декабря предыдущего года"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3200"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="3" z="3"><StackPanel>
         <GridSplittered2 TagName="ОтчетГод" Required="True" NameRef="nrДвижОтч">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="За отчетный год"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="1"><StackPanel>
            <GridSplittered2 TagName="УвеличКапитал" NameRef="nrУвелОтч">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/><row h="Auto"/></rows>
             <elems>
              <Border c="2" r="0" z="0"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_0" AC="True" Formula="[o3311_0]+[o3312_0]+[o3313_0]+[o3314_0]+[o3315_0]+[o3316_0]"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="1"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_1" AC="True" Formula="[o3311_1]+[o3312_1]+[o3313_1]+[o3314_1]+[o3315_1]+[o3316_1]"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_2" AC="True" Formula="[o3311_2]+[o3312_2]+[o3313_2]+[o3314_2]+[o3315_2]+[o3316_2]"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_3" AC="True" Formula="[o3311_3]+[o3312_3]+[o3313_3]+[o3314_3]+[o3315_3]+[o3316_3]"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_4" AC="True" Formula="[o3311_4]+[o3312_4]+[o3313_4]+[o3314_4]+[o3315_4]+[o3316_4]"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3310_5" AC="True" Formula="[o3311_5]+[o3312_5]+[o3313_5]+[o3314_5]+[o3315_5]+[o3316_5]"/>
              </WrapPanel></Border>
              <Border c="0" r="0" z="6"><WrapPanel>
               <TextBlockFake text="Увеличение капитала — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="7"><WrapPanel>
               <TextBlockFake text="3310"/>
              </WrapPanel></Border>
              <Border c="0" r="1" cs="8" z="8"><StackPanel>
               <GridSplittered2 TagName="ЧистПриб">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="в том числе: чистая прибыль"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3311"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3311_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ПереоцИмущ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="переоценка имущества"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3312"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3312_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ДохУвелКап">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="доходы, относящиеся непосредственно на увеличение капитала"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3313"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3313_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ДопВыпАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="дополнительный выпуск акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3314"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3314_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УвелНомАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="увеличение номинальной стоимости акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3315"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3315_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РеоргЮЛ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="реорганизация юридического лица"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3316"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3316_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="УменКапитал" NameRef="nrУменОтч">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/><row h="Auto"/></rows>
             <elems>
              <Border c="2" r="0" z="0"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_0" AC="True" Formula="[o3321_0]+[o3322_0]+[o3323_0]+[o3324_0]+[o3325_0]+[o3326_0]+[o3327_0]"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="1"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_1" AC="True" Formula="[o3321_1]+[o3322_1]+[o3323_1]+[o3324_1]+[o3325_1]+[o3326_1]+[o3327_1]"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_2" AC="True" Formula="[o3321_2]+[o3322_2]+[o3323_2]+[o3324_2]+[o3325_2]+[o3326_2]+[o3327_2]"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_3" AC="True" Formula="[o3321_3]+[o3322_3]+[o3323_3]+[o3324_3]+[o3325_3]+[o3326_3]+[o3327_3]"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_4" AC="True" Formula="[o3321_4]+[o3322_4]+[o3323_4]+[o3324_4]+[o3325_4]+[o3326_4]+[o3327_4]"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3320_5" AC="True" Formula="[o3321_5]+[o3322_5]+[o3323_5]+[o3324_5]+[o3325_5]+[o3326_5]+[o3327_5]"/>
              </WrapPanel></Border>
              <Border c="0" r="0" z="6"><WrapPanel>
               <TextBlockFake text="Уменьшение капитала — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="7"><WrapPanel>
               <TextBlockFake text="3320"/>
              </WrapPanel></Border>
              <Border c="0" r="1" cs="8" z="8"><StackPanel>
               <GridSplittered2 TagName="Убыток">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="в том числе: убыток"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3321"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3321_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="ПереоцИмущ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="переоценка имущества"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3322"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3322_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РасхУменКап">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="расходы, относящиеся непосредственно на уменьшение капитала"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3323"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3323_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УменНомАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="уменьшение номинальной стоимости акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3324"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3324_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="УменКолАкц">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="уменьшение количества акций"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3325"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3325_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="РеоргЮЛ">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="реорганизация юридического лица"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3326"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3326_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
               <GridSplittered2 TagName="Дивиденды">
                <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
                <rows><row h="Auto"/></rows>
                <elems>
                 <Border c="0" r="0" z="0"><WrapPanel>
                  <TextBlockFake text="дивиденды"/>
                 </WrapPanel></Border>
                 <Border c="1" r="0" z="1"><WrapPanel>
                  <TextBlockFake text="3327"/>
                 </WrapPanel></Border>
                 <Border c="2" r="0" z="2"><WrapPanel>
                  <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_0"/>
                 </WrapPanel></Border>
                 <Border c="3" r="0" z="3"><WrapPanel>
                  <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_1"/>
                 </WrapPanel></Border>
                 <Border c="4" r="0" z="4"><WrapPanel>
                  <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_2"/>
                 </WrapPanel></Border>
                 <Border c="5" r="0" z="5"><WrapPanel>
                  <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_3"/>
                 </WrapPanel></Border>
                 <Border c="6" r="0" z="6"><WrapPanel>
                  <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_4"/>
                 </WrapPanel></Border>
                 <Border c="7" r="0" z="7"><WrapPanel>
                  <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15" Id="o3327_5"/>
                 </WrapPanel></Border>
                </elems>
               </GridSplittered2>
              </StackPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
           <Border c="0" r="2" z="2"><StackPanel>
            <GridSplittered2 TagName="ИзмДобавКап">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Изменение добавочного капитала"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3330"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ИзмРезервКап">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Изменение резервного капитала"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3340"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="Кап31дек">
             <cols><col w="250"/><col w="45"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/><col w="80"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Величина капитала на 31 декабря отчетного года"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3300"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="6" r="0" z="6"><WrapPanel>
               <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="7" r="0" z="7"><WrapPanel>
               <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="2" z="2"><StackPanel>
      <GridSplittered2 TagName="Коррект">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="2. Корректировки в связи с изменением учетной политики и исправлением ошибок"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2>
          <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Наименование показателя"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="Код"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBlockFake text="На 31 декабря года, предшествующего предыдущему"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBlockFake text="Изменения капитала за счет чистой прибыли (убытка)"/>
           </WrapPanel></Border>
           <Border c="4" r="0" z="4"><WrapPanel>
            <TextBlockFake text="Изменения капитала за счет иных факторов"/>
           </WrapPanel></Border>
           <Border c="5" r="0" z="5"><WrapPanel>
            <TextBlockFake text="На 31 декабря предыдущего года"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="КапитВс">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Капитал — всего"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="1"><StackPanel>
            <GridSplittered2 TagName="ДоКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="до корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3400"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИзмУчПол">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с изменением учетной политики"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3410"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИспрОш">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с исправлением ошибок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3420"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПослеКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="после корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3500"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="НераспПриб">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="в том числе нераспределенная прибыль (непокрытый убыток)"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="1"><StackPanel>
            <GridSplittered2 TagName="ДоКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="до корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3401"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИзмУчПол">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с изменением учетной политики"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3411"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИспрОш">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с исправлением ошибок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3421"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПослеКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="после корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3501"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="ДрСтатКап">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="другие статьи капитала, по которым осуществлены корректировки"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="1"><StackPanel>
            <GridSplittered2 TagName="ДоКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="до корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3402"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИзмУчПол">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с изменением учетной политики"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3412"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="КоррИспрОш">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="корректировка в связи с исправлением ошибок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3422"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПослеКорр">
             <cols><col w="250"/><col w="45"/><col w="120"/><col w="120"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="после корректировок"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="3502"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="На31ДекПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="ИзмЧистПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="4" r="0" z="4"><WrapPanel>
               <TextBoxFake TagName="ИзмИнФакт" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="5" r="0" z="5"><WrapPanel>
               <TextBoxFake TagName="На31ДекПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="3" z="3"><StackPanel>
      <TextBlockFake text="3. Чистые активы"/>
      <GridSplittered2>
       <cols><col w="350"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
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
      <GridSplittered2 TagName="ЧистАктив">
       <cols><col w="350"/><col w="50"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Чистые активы"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="3600"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПрдщ" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake TagName="СумПрдшв" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Изм. капитала: доп. строки">
   <GridSplittered2 Id="рас_измкап" TagName="РасИзмКап" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><StackPanel>
      <TextBlockFake text="Дополнительные строки отчета об изменениях капитала"/>
      <TextBlockFake text="Увеличение капитала за предыдущий год"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="УстКапитал"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СобВыкупАкц"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="ДобКапитал"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="РезКапитал"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBlockFake text="НераспПриб"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBlockFake text="Итог"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="ПредГод" TagName="ВПокУвелКап" Ref="nrУвелПред" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Движение капитала за предыдущий год"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="УстКапитал"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СобВыкупАкц"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="ДобКапитал"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="РезКапитал"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBlockFake text="НераспПриб"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBlockFake text="Итог"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="ПредГод" TagName="ВПокДвижКап" Ref="nrДвижПред" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Увеличение капитала за отчетный год"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="УстКапитал"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СобВыкупАкц"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="ДобКапитал"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="РезКапитал"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBlockFake text="НераспПриб"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBlockFake text="Итог"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="ОтчетГод" TagName="ВПокУвелКап" Ref="nrУвелОтч" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Движение капитала за отчетный год"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="УстКапитал"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СобВыкупАкц"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBlockFake text="ДобКапитал"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBlockFake text="РезКапитал"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBlockFake text="НераспПриб"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBlockFake text="Итог"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 Id="ОтчетГод" TagName="ВПокДвижКап" Ref="nrДвижОтч" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="УстКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СобВыкупАкц" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="ДобКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="4" r="0" z="4"><WrapPanel>
         <TextBoxFake TagName="РезКапитал" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="5" r="0" z="5"><WrapPanel>
         <TextBoxFake TagName="НераспПриб" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="6" r="0" z="6"><WrapPanel>
         <TextBoxFake TagName="Итог" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Движение денежных средств">
   <GridSplittered2 TagName="ДвижениеДен" Id="ДвижениеДен" IsExcludable="True" Excluded="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><WrapPanel>
      <TextBlockFake text="Отчет о движении денежных средств (ОКУД 0710004)"/>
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
      <GridSplittered2 TagName="ТекОпер">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Денежные потоки от текущих операций"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2 TagName="Поступ">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post11" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post12" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Поступления — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4110"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="ПродПрод">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от продажи продукции, товаров, работ и услуг"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4111"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="АрендПлат">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="арендных платежей, лицензионных платежей, роялти, комиссионных и иных аналогичных платежей"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4112"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПерепрФинВл">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от перепродажи финансовых вложений"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4113"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПоступ">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие поступления"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4119"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrТекПост">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Платеж">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post21" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post22" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Платежи — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4120"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="ПоставСырье">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="поставщикам (подрядчикам) за сырье, материалы, работы, услуги"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4121"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ОплТруда">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="в связи с оплатой труда работников"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4122"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПроцДолгОбяз">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="процентов по долговым обязательствам"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4123"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="НалПрибОрг">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="налога на прибыль организаций"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4124"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПлатеж">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие платежи"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4129"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrТекПлат">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="СальдоТек">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Сальдо денежных потоков"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="4100"/>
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
     </StackPanel></Border>
     <Border c="0" r="3" z="3"><StackPanel>
      <GridSplittered2 TagName="ИнвОпер">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Денежные потоки от инвестиционных операций"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2 TagName="Поступ">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post31" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post32" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Поступления — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4210"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="ПродВнеОбА">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от продажи внеоборотных активов (кроме финансовых вложений)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4211"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПродАкцДрОрг">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от продажи акций других организаций (долей участия)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4212"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ВозврЗайм">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от возврата предоставленных займов, от продажи долговых ценных бумаг"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4213"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДивПроц">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="дивидендов, процентов по долговым финансовым вложениям и аналогичных поступлений"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4214"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПоступ">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие поступления"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4219"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrИнвПост">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Платеж">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post41" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post42" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Платежи — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4220"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="ПриобВнеОбА">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="в связи с приобретением, созданием, модернизацией, реконструкцией внеоборотных активов"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4221"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПриобАкцДрОрг">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="в связи с приобретением акций других организаций (долей участия)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4222"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПриобДолгЦБ">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="в связи с приобретением долговых ценных бумаг, предоставление займов"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4223"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПроцДолгОбяз">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="процентов по долговым обязательствам, включаемым в стоимость инвестиционного актива"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4224"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПлатеж">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие платежи"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4229"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrИнвПлат">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="СальдоИнв">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Сальдо денежных потоков"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="4200"/>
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
     </StackPanel></Border>
     <Border c="0" r="4" z="4"><StackPanel>
      <GridSplittered2 TagName="ФинОпер">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Денежные потоки от финансовых операций"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="1"><StackPanel>
         <GridSplittered2 TagName="Поступ">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post51" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post52" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Поступления — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4310"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="ПолКредЗайм">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="получение кредитов и займов"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4311"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДенВклСобст">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="денежных вкладов собственников (участников)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4312"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ВыпАкц">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от выпуска акций, увеличения долей участия"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4313"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ВыпОблиг">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="от выпуска облигаций, векселей и других долговых ценных бумаг"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4314"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПоступ">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие поступления"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4319"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrФинПост">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Платеж">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="2" r="0" z="0"><WrapPanel>
            <TextBoxFake Id="post61" TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="1"><WrapPanel>
            <TextBoxFake Id="post62" TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="0" r="0" z="2"><WrapPanel>
            <TextBlockFake text="Платежи — всего"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="3"><WrapPanel>
            <TextBlockFake text="4320"/>
           </WrapPanel></Border>
           <Border c="0" r="1" cs="4" z="4"><StackPanel>
            <GridSplittered2 TagName="СобствАкц">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="собственникам (участникам) в связи с выкупом у них акций (долей участия)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4321"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ДивРаспПриб">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="на уплату дивидендов и иных платежей по распределению прибыли"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4322"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПогашВекс">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="в связи с погашением (выкупом) векселей и других долговых ценных бумаг, возврат кредитов и займов"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4323"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПрочПлатеж">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие платежи"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="4329"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrФинПлат">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="СальдоФин">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Сальдо денежных потоков"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="4300"/>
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
     </StackPanel></Border>
     <Border c="0" r="5" z="5"><StackPanel>
      <GridSplittered2 TagName="СальдоОтч">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Сальдо денежных потоков за отчетный период"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="4400"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ОстНачОтч">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Остаток денежных средств и денежных эквивалентов на начало отчетного периода"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="4450"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ОстКонОтч">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Остаток денежных средств и денежных эквивалентов на конец отчетного периода"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="4500"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="3" r="0" z="3"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВлИзмКурс">
       <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Величина влияния изменений курса иностранной валюты по отношению к рублю"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="4490"/>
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
  <tab text="Движение ден. средств: доп. строки">
   <GridSplittered2 Id="рас_двден" TagName="РасДвижДен" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><StackPanel>
      <TextBlockFake text="Дополнительные строки отчета о движении денежных средств"/>
      <TextBlockFake text="Текущие операции: поступления"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокТекПост" Ref="nrТекПост" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Текущие операции: платежи"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокТекПлат" Ref="nrТекПлат" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Инвестиционные операции: поступления"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокИнвПост" Ref="nrИнвПост" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Инвестиционные операции: платежи"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокИнвПлат" Ref="nrИнвПлат" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Финансовые операции: поступления"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокФинПост" Ref="nrФинПост" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Финансовые операции: платежи"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокФинПлат" Ref="nrФинПлат" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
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
      <GridSplittered2 TagName="Поступило" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="2" z="0"><StackPanel>
         <GridSplittered2 TagName="ПостВсего" PassHalf="True">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Всего поступило средств"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6200"/>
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
        <Border c="0" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Поступило средств"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><StackPanel>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrПоступ">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
       </elems>
      </GridSplittered2>
     </StackPanel></Border>
     <Border c="0" r="4" z="4"><StackPanel>
      <GridSplittered2 TagName="Использовано" Required="True">
       <cols><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="2" z="0"><StackPanel>
         <GridSplittered2 TagName="ИспВсего" PassHalf="True">
          <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
            <TextBlockFake text="Всего использовано средств"/>
           </WrapPanel></Border>
           <Border c="1" r="0" z="1"><WrapPanel>
            <TextBlockFake text="6300"/>
           </WrapPanel></Border>
           <Border c="2" r="0" z="2"><WrapPanel>
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15" Id="IdСумОтч"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15" Id="IdСумПред"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
        </StackPanel></Border>
        <Border c="0" r="0" z="1"><WrapPanel>
         <TextBlockFake text="Использовано средств"/>
        </WrapPanel></Border>
        <Border c="0" r="1" z="2"><StackPanel>
         <GridSplittered2 TagName="РасхЦелМер" Required="True">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="РасхЦелМер1" PassHalf="True">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Расходы на целевые мероприятия — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6310"/>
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
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="Расходы на целевые мероприятия"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="СоцБлагПом">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="социальная и благотворительная помощь"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6311"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ПровКонф">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="проведение конференций, совещаний, семинаров и т.п."/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6312"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ИныеМер">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="иные мероприятия"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6313"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrЦелМер">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="РасхСодАУ" Required="True">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="2" z="0"><StackPanel>
            <GridSplittered2 TagName="РасхСодАУ1" PassHalf="True">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="Расходы на содержание аппарата управления — всего"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6320"/>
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
           <Border c="0" r="0" z="1"><WrapPanel>
            <TextBlockFake text="Расходы на содержание аппарата управления"/>
           </WrapPanel></Border>
           <Border c="0" r="1" z="2"><StackPanel>
            <GridSplittered2 TagName="РасхОплТр">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="расходы, связанные с оплатой труда (включая начисления)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6321"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="ВыплНеОплТр">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="выплаты, не связанные с оплатой труда"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6322"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="РасхКоманд">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="расходы на служебные командировки и деловые поездки"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6323"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="СодПомещ">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="содержание помещений, зданий, автомобильного транспорта и иного имущества (кроме ремонта)"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6324"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="РемОснСр">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="ремонт основных средств и иного имущества"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6325"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="Прочие">
             <cols><col w="350"/><col w="50"/><col w="120"/><col w="120"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
               <TextBlockFake text="прочие"/>
              </WrapPanel></Border>
              <Border c="1" r="0" z="1"><WrapPanel>
               <TextBlockFake text="6326"/>
              </WrapPanel></Border>
              <Border c="2" r="0" z="2"><WrapPanel>
               <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
              <Border c="3" r="0" z="3"><WrapPanel>
               <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
            <GridSplittered2 TagName="holder" PassHalf="True" NameRef="nrСодАУ">
             <cols><col w="*"/></cols>
             <rows><row h="Auto"/></rows>
             <elems>
              <Border c="0" r="0" z="0"><WrapPanel>
              </WrapPanel></Border>
             </elems>
            </GridSplittered2>
           </StackPanel></Border>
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="Прочие" Id="ИспПрочие" NameRef="nrИспПрочие">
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
            <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
           <Border c="3" r="0" z="3"><WrapPanel>
            <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
           </WrapPanel></Border>
          </elems>
         </GridSplittered2>
         <GridSplittered2 TagName="holder1" PassHalf="True" NameRef="nrИспольз">
          <cols><col w="*"/></cols>
          <rows><row h="Auto"/></rows>
          <elems>
           <Border c="0" r="0" z="0"><WrapPanel>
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
  <tab text="Цел. использование: доп. строки">
   <GridSplittered2 Id="рас_целисп" TagName="РасЦелИсп" Pass="True" IsWhiteAlways="True">
    <cols><col w="*"/></cols>
    <rows><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" z="0"><StackPanel>
      <TextBlockFake text="Дополнительные строки отчета о целевом использовании средств"/>
      <TextBlockFake text="Поступило средств"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокПоступ" Ref="nrПоступ" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Использовано средств"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокИспольз" Ref="nrИспольз" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Расходы на целевые мероприятия"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокЦелМер" Ref="nrЦелМер" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Расходы на содержание аппарата управления"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокСодАУ" Ref="nrСодАУ" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBoxFake TagName="СумПред" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <TextBlockFake text="Прочие расходы"/>
      <GridSplittered2>
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBlockFake text="Наименование показателя"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBlockFake text="СумОтч"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
         <TextBlockFake text="СумПред"/>
        </WrapPanel></Border>
       </elems>
      </GridSplittered2>
      <GridSplittered2 TagName="ВПокОП" Ref="nrИспПрочие" IsClonable="True" IsSelectable="True" IsDeletable="True">
       <cols><col w="300"/><col w="110"/><col w="110"/></cols>
       <rows><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel>
         <TextBoxFake TagName="Наим" Required="True" StyleName="w300" restr="-1☻string☺3☻1000"/>
        </WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel>
         <TextBoxFake TagName="СумОтч" StyleName="sum" restr="-1☻integer☺10☻15"/>
        </WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel>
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

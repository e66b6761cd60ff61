<?xml version="1.0" encoding="utf-8"?>
<!-- Layout template of the transport tax declaration (КНД 1152004, format 5.03), form NoTrand503: tab 0 title page, tab 1 section 1 (КБК and ОКТМО blocks), tab 2 section 2 (one page per vehicle). -->
<root width="900">
 <TabControl.Resources>
  <Style Key="w60"><Setter Property="Control.Width" Value="60"/></Style>
  <Style Key="w100"><Setter Property="Control.Width" Value="100"/></Style>
  <Style Key="w150"><Setter Property="Control.Width" Value="150"/></Style>
  <Style Key="w400"><Setter Property="Control.Width" Value="400"/></Style>
 </TabControl.Resources>
 <refs>
  <ref name="prpodp"><item>1 - руководитель организации (налогоплательщик)</item><item>2 - представитель налогоплательщика</item></ref>
 </refs>
 <tabs>
  <tab text="Титульный лист">
   <GridSplittered2 Id="title_page">
    <cols><col w="250"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Налоговая декларация по транспортному налогу" Id="a131"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Дата документа"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><DateTimeFake Id="ДатаДок1" TagName="ДатаДок" Required="True"/></WrapPanel></Border>
     <Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="атрибы дока" TagName="Документ" Required="True">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код периода"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="Период" TagName="Период" Required="True" StyleName="w60"/></WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Отчетный год"/></WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="ОтчетГод" TagName="ОтчетГод" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Код налогового органа"/></WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="КодНО" TagName="КодНО" Required="True" CanAC="True" AC="True" StyleName="w60" restr="-1☻string☺1☻4☺4☻[0-9]{4}"/></WrapPanel></Border>
        <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Номер корректировки"/></WrapPanel></Border>
        <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="НомКорр" TagName="НомКорр" Required="True" StyleName="w60" restr="-1☻string☺3☻3☺4☻[0-9]{1,3}"/></WrapPanel></Border>
        <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Код места представления"/></WrapPanel></Border>
        <Border c="1" r="4" z="9"><WrapPanel><RefBoxFake Id="ПоМесту" TagName="ПоМесту" Required="True" StyleName="w60"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="3" z="4"><WrapPanel><TextBlockFake text="Номер контактного телефона"/></WrapPanel></Border>
     <Border c="1" r="3" z="5"><WrapPanel><TextBoxFake Id="Тлф" TagName="Тлф" CanAC="True" AC="True" StyleName="w150" restr="-1☻string☺3☻20"/></WrapPanel></Border>
     <Border c="0" r="4" z="6"><WrapPanel><TextBlockFake text="Код вида экономической деятельности по ОКВЭД"/></WrapPanel></Border>
     <Border c="1" r="4" z="7"><WrapPanel><RefBoxFake Id="ОКВЭД" TagName="ОКВЭД" Required="True" StyleName="w100" restr="-1☻string☺3☻8☺4☻[0-9]{2}(\.[0-9]{1,2}){0,2}"/></WrapPanel></Border>
     <Border c="0" r="5" cs="2" z="8"><StackPanel><GridSplittered2 Id="НПЮЛ" TagName="НПЮЛ" Required="True">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Наименование организации"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимОрг" TagName="НаимОрг" Required="True" CanAC="True" AC="True" StyleName="w400" restr="-1☻string☺3☻1000"/></WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="инн_id" TagName="ИННЮЛ" Required="True" StyleName="w150" restr="-1☻string☺1☻10☺13☻1"/></WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="КПП"/></WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel><RefBoxFake Id="кпп_id" TagName="КПП" Required="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="6" cs="2" z="9"><StackPanel><GridSplittered2 Id="НПФЛ" TagName="НПФЛ" Required="True">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="ИНН"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="инн_id" TagName="ИННФЛ" Required="True" StyleName="w150" restr="-1☻string☺1☻12☺13☻1"/></WrapPanel></Border>
        <Border c="0" r="1" cs="2" z="2"><StackPanel><GridSplittered2 Id="ФИОНП" TagName="ФИО" Required="True">
         <cols><col w="250"/><col w="*"/></cols>
         <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
         <elems>
          <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
          <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="Фамилия2" TagName="Фамилия" Required="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻string☺3☻60"/></WrapPanel></Border>
          <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
          <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя2" TagName="Имя" Required="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻string☺3☻60"/></WrapPanel></Border>
          <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество *"/></WrapPanel></Border>
          <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество2" TagName="Отчество" CanAC="True" AC="True" StyleName="w150" restr="-1☻string☺3☻60"/></WrapPanel></Border>
         </elems>
        </GridSplittered2></StackPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="7" cs="2" z="10"><StackPanel><GridSplittered2 Id="СвРеоргЮЛ" TagName="СвРеоргЮЛ" PartName="Сведения о реорганизованной организации">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код формы реорганизации (ликвидации)"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="формРеоргИд" TagName="ФормРеорг" StyleName="w60"/></WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="ИНН реорганизованной организации"/></WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="инн_реорг" TagName="ИННЮЛ" StyleName="w150" restr="-1☻string☺1☻10☺13☻1"/></WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="КПП реорганизованной организации"/></WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="кпп_реорг" TagName="КПП" StyleName="w150" restr="-1☻string☺1☻9☺4☻[0-9]{4}[0-9A-Z]{2}[0-9]{3}"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="8" cs="2" z="11"><StackPanel><GridSplittered2 Id="Подписант" TagName="Подписант" Required="True" PartName="Подписант">
       <cols><col w="250"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Признак лица, подписавшего документ"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="ПрПодп" TagName="ПрПодп" Required="True" RefText="prpodp" StyleName="w60" restr="-1☻string☺5☻1☺5☻2"/></WrapPanel></Border>
        <Border c="0" r="1" cs="2" z="2"><StackPanel><GridSplittered2 Id="ФИО" TagName="ФИО">
         <cols><col w="250"/><col w="*"/></cols>
         <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
         <elems>
          <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Фамилия"/></WrapPanel></Border>
          <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="Фамилия" TagName="Фамилия" StyleName="w150"/></WrapPanel></Border>
          <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Имя"/></WrapPanel></Border>
          <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="Имя" TagName="Имя" StyleName="w150"/></WrapPanel></Border>
          <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Отчество *"/></WrapPanel></Border>
          <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="Отчество" TagName="Отчество" StyleName="w150"/></WrapPanel></Border>
         </elems>
        </GridSplittered2></StackPanel></Border>
        <Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="СвПред" TagName="СвПред">
         <cols><col w="250"/><col w="*"/></cols>
         <rows><row h="Auto"/><row h="Auto"/></rows>
         <elems>
          <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Документ, подтверждающий полномочия представителя"/></WrapPanel></Border>
          <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="НаимДок" TagName="НаимДок" StyleName="w400"/></WrapPanel></Border>
          <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Наименование организации-представителя"/></WrapPanel></Border>
          <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НаимОргПодпис" TagName="НаимОрг" StyleName="w400"/></WrapPanel></Border>
         </elems>
        </GridSplittered2></StackPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 1">
   <GridSplittered2 Id="razdel1" TagName="СумНалПУ" Required="True" PartName="Раздел 1">
    <cols><col w="350"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="2" z="0"><WrapPanel><TextBlockFake text="Сумма транспортного налога, подлежащая уплате в бюджет" Id="lblRazdel1"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Код бюджетной классификации"/></WrapPanel></Border>
     <Border c="1" r="1" z="2"><WrapPanel><RefBoxFake Id="tbKbk" TagName="КБК" Required="True" RefText="kbkrefauto" StyleName="w150" restr="-1☻string☺1☻20☺4☻[0-9]{20}"/></WrapPanel></Border>
     <Border c="0" r="2" cs="2" z="3"><StackPanel><GridSplittered2 Id="parentOktmoMul" TagName="СумПУ" Required="True" IsClonable="True" IsSelectable="True" IsDeletable="True" PartName="Раздел 1 (ОКТМО)">
       <cols><col w="350"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><RefBoxFake Id="tbOktmo1" TagName="ОКТМО" Required="True" StyleName="w150" restr="-1☻string☺4☻[0-9]{8}|[0-9]{11}"/></WrapPanel></Border>
        <Border c="0" r="1" z="2"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная к уплате за налоговый период"/></WrapPanel></Border>
        <Border c="1" r="1" z="3"><WrapPanel><TextBoxFake Id="НалИсчисл" TagName="НалИсчисл" Required="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="0" r="2" z="4"><WrapPanel><TextBlockFake text="Сумма авансового платежа за первый квартал"/></WrapPanel></Border>
        <Border c="1" r="2" z="5"><WrapPanel><TextBoxFake Id="АвПУКв1" TagName="АвПУКв1" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="0" r="3" z="6"><WrapPanel><TextBlockFake text="Сумма авансового платежа за второй квартал"/></WrapPanel></Border>
        <Border c="1" r="3" z="7"><WrapPanel><TextBoxFake Id="АвПУКв2" TagName="АвПУКв2" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="0" r="4" z="8"><WrapPanel><TextBlockFake text="Сумма авансового платежа за третий квартал"/></WrapPanel></Border>
        <Border c="1" r="4" z="9"><WrapPanel><TextBoxFake Id="АвПУКв3" TagName="АвПУКв3" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="0" r="5" z="10"><WrapPanel><TextBlockFake text="Сумма налога, подлежащая уплате в бюджет"/></WrapPanel></Border>
        <Border c="1" r="5" z="11"><WrapPanel><TextBoxFake Id="НалПУ1" TagName="НалПУ" Pass="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="0" r="6" z="12"><WrapPanel><TextBlockFake text="Сумма налога, исчисленная к уменьшению"/></WrapPanel></Border>
        <Border c="1" r="6" z="13"><WrapPanel><TextBoxFake Id="НалПУ2" TagName="НалПУ" Pass="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
  <tab text="Раздел 2">
   <GridSplittered2 Id="oktmoChild" TagName="РасчНалТС" Required="True" PartName="Раздел 2">
    <cols><col w="350"/><col w="150"/><col w="*"/></cols>
    <rows><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/><row h="Auto"/></rows>
    <elems>
     <Border c="0" r="0" cs="3" z="0"><WrapPanel><TextBlockFake text="Расчет суммы налога по каждому транспортному средству"/></WrapPanel></Border>
     <Border c="0" r="1" z="1"><WrapPanel><TextBlockFake text="Код по ОКТМО"/></WrapPanel></Border>
     <Border c="1" r="1" cs="2" z="2"><WrapPanel><TextBoxFake Id="lblOktmo" TagName="ОКТМО" Pass="True" AC="True" StyleName="w150"/></WrapPanel></Border>
     <Border c="0" r="2" z="3"><WrapPanel><TextBlockFake text="Код вида транспортного средства"/></WrapPanel></Border>
     <Border c="1" r="2" cs="2" z="4"><WrapPanel><TextBoxFake Id="КодВидТС" TagName="КодВидТС" Required="True" StyleName="w60" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
     <Border c="0" r="3" z="5"><WrapPanel><TextBlockFake text="Налоговая база"/></WrapPanel></Border>
     <Border c="1" r="3" cs="2" z="6"><WrapPanel><TextBoxFake Id="НалБаза" TagName="НалБаза" Required="True" StyleName="w150" restr="-1☻decimal☺10☻17☺11☻2"/></WrapPanel></Border>
     <Border c="0" r="4" z="7"><WrapPanel><TextBlockFake text="Единица измерения налоговой базы по ОКЕИ"/></WrapPanel></Border>
     <Border c="1" r="4" cs="2" z="8"><WrapPanel><RefBoxFake Id="ОКЕИНалБаза" TagName="ОКЕИНалБаза" Required="True" RefText="okei" StyleName="w60" restr="-1☻string☺4☻[0-9]{3}"/></WrapPanel></Border>
     <Border c="0" r="5" z="9"><WrapPanel><TextBlockFake text="Количество полных месяцев владения (стр. 110)"/></WrapPanel></Border>
     <Border c="1" r="5" cs="2" z="10"><WrapPanel><TextBoxFake Id="ВладенТС" TagName="ВладенТС" Required="True" StyleName="w60" restr="-1☻integer☺7☻1☺9☻12"/></WrapPanel></Border>
     <Border c="0" r="6" z="11"><WrapPanel><TextBlockFake text="Доля налогоплательщика в праве: числитель / знаменатель"/></WrapPanel></Border>
     <Border c="1" r="6" z="12"><WrapPanel><TextBoxFake Id="ДоляТС" TagName="ДоляТС" Required="True" StyleName="w60" restr="-1☻integer☺7☻1☺10☻10"/></WrapPanel></Border>
     <Border c="2" r="6" z="13"><WrapPanel><TextBoxFake Id="attr4" TagName="attr4" Pass="True" StyleName="w60" restr="-1☻integer☺7☻1☺10☻10"/></WrapPanel></Border>
     <Border c="0" r="7" z="14"><WrapPanel><TextBlockFake text="Коэффициент Кв (стр. 130)"/></WrapPanel></Border>
     <Border c="1" r="7" cs="2" z="15"><WrapPanel><TextBoxFake Id="КоэфКв" TagName="КоэфКв" Required="True" CanAC="True" AC="True" StyleName="w100" restr="-1☻decimal☺10☻5☺11☻4"/></WrapPanel></Border>
     <Border c="0" r="8" z="16"><WrapPanel><TextBlockFake text="Налоговая ставка"/></WrapPanel></Border>
     <Border c="1" r="8" cs="2" z="17"><WrapPanel><TextBoxFake Id="НалСтавка" TagName="НалСтавка" Required="True" StyleName="w100" restr="-1☻decimal☺10☻8☺11☻2"/></WrapPanel></Border>
     <Border c="0" r="9" z="18"><WrapPanel><TextBlockFake text="Коэффициент Кп"/></WrapPanel></Border>
     <Border c="1" r="9" cs="2" z="19"><WrapPanel><TextBoxFake Id="КоэфКп" TagName="КоэфКп" StyleName="w100" restr="-1☻decimal☺10☻5☺11☻4"/></WrapPanel></Border>
     <Border c="0" r="10" z="20"><WrapPanel><TextBlockFake text="Сумма исчисленного налога"/></WrapPanel></Border>
     <Border c="1" r="10" cs="2" z="21"><WrapPanel><TextBoxFake Id="СумИсчисл" TagName="СумИсчисл" Required="True" CanAC="True" AC="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
     <Border c="0" r="11" z="22"><WrapPanel><TextBlockFake text="Количество полных месяцев использования льготы"/></WrapPanel></Border>
     <Border c="1" r="11" cs="2" z="23"><WrapPanel><TextBoxFake Id="ЛьготМесТС" TagName="ЛьготМесТС" StyleName="w60" restr="-1☻integer☺7☻0☺9☻12"/></WrapPanel></Border>
     <Border c="0" r="12" z="24"><WrapPanel><TextBlockFake text="Коэффициент Кл"/></WrapPanel></Border>
     <Border c="1" r="12" cs="2" z="25"><WrapPanel><TextBoxFake Id="КоэфКл" TagName="КоэфКл" CanAC="True" AC="True" StyleName="w100" restr="-1☻decimal☺10☻5☺11☻4"/></WrapPanel></Border>
     <Border c="0" r="13" z="26"><WrapPanel><TextBlockFake text="Сумма исчисленного налога к уплате"/></WrapPanel></Border>
     <Border c="1" r="13" cs="2" z="27"><WrapPanel><TextBoxFake Id="СумИсчислУпл" TagName="СумИсчислУпл" Required="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
     <Border c="0" r="14" cs="3" z="28"><StackPanel><GridSplittered2 Id="pЛьготОсвНал" TagName="ЛьготОсвНал" PartName="Раздел 2, ЛьготОсвНал">
       <cols><col w="350"/><col w="150"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде освобождения от налогообложения / статья, пункт, подпункт закона"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="КодОсвНал" TagName="КодОсвНал" StyleName="w60" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="НомерСтатьи1" TagName="НомерСтатьи1" Pass="True" StyleName="w150" restr="-1☻string☺3☻12"/></WrapPanel></Border>
        <Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Сумма налоговой льготы"/></WrapPanel></Border>
        <Border c="1" r="1" z="4"><WrapPanel><TextBoxFake Id="СумОсвНал" TagName="СумОсвНал" CanAC="True" AC="True" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
        <Border c="2" r="1" z="5"><WrapPanel><TextBlockFake text="статья, пункт, подпункт не указывается при коде 30200"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="15" cs="3" z="29"><StackPanel><GridSplittered2 Id="pЛьготУменСум" TagName="ЛьготУменСум" PartName="Раздел 2, ЛьготУменСум">
       <cols><col w="350"/><col w="150"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде уменьшения суммы налога / статья, пункт, подпункт закона"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="КодУменСум" TagName="КодУменСум" StyleName="w60" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="НомерСтатьи2" TagName="НомерСтатьи2" Pass="True" StyleName="w150" restr="-1☻string☺3☻12"/></WrapPanel></Border>
        <Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Сумма налоговой льготы"/></WrapPanel></Border>
        <Border c="1" r="1" z="4"><WrapPanel><TextBoxFake Id="СумУменСум" TagName="СумУменСум" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
     <Border c="0" r="16" cs="3" z="30"><StackPanel><GridSplittered2 Id="pЛьготСнижСтав" TagName="ЛьготСнижСтав" PartName="Раздел 2, ЛьготСнижСтав">
       <cols><col w="350"/><col w="150"/><col w="*"/></cols>
       <rows><row h="Auto"/><row h="Auto"/></rows>
       <elems>
        <Border c="0" r="0" z="0"><WrapPanel><TextBlockFake text="Код налоговой льготы в виде снижения налоговой ставки / статья, пункт, подпункт закона"/></WrapPanel></Border>
        <Border c="1" r="0" z="1"><WrapPanel><TextBoxFake Id="КодСнижСтав" TagName="КодСнижСтав" StyleName="w60" restr="-1☻string☺1☻5☺4☻[0-9]{5}"/></WrapPanel></Border>
        <Border c="2" r="0" z="2"><WrapPanel><TextBoxFake Id="НомерСтатьи3" TagName="НомерСтатьи3" Pass="True" StyleName="w150" restr="-1☻string☺3☻12"/></WrapPanel></Border>
        <Border c="0" r="1" z="3"><WrapPanel><TextBlockFake text="Сумма налоговой льготы"/></WrapPanel></Border>
        <Border c="1" r="1" z="4"><WrapPanel><TextBoxFake Id="СумСнижСтав" TagName="СумСнижСтав" StyleName="w150" restr="-1☻integer☺10☻15"/></WrapPanel></Border>
       </elems>
      </GridSplittered2></StackPanel></Border>
    </elems>
   </GridSplittered2>
  </tab>
 </tabs>
</root>

<?xml version="1.0" encoding="utf-8"?>
<!-- Print template of the PFR form СЗВ-М (format of 21.06.2016): the exported report (root ЭДПФР)
     as a readable HTML page. Plain XSLT 1.0. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:a="http://пф.рф/ВС/СЗВ-М/2016-06-21"
                xmlns:УТ="http://пф.рф/унифицированныеТипы/2014-01-01"
                xmlns:АФ="http://пф.рф/АФ"
                xmlns:АФ2="http://пф.рф/АФ/2016-06-21"
                exclude-result-prefixes="a УТ АФ АФ2">
 <xsl:output method="html" encoding="utf-8" indent="yes"/>
 <xsl:variable name="title">Сведения о застрахованных лицах (СЗВ-М)</xsl:variable>

 <xsl:template match="/">
  <html>
   <head>
    <title><xsl:value-of select="$title"/></title>
    <style>table{border-collapse:collapse;margin:4px 0}th,td{border:1px solid #888;padding:2px 6px;text-align:left}div.n{margin-left:24px}</style>
   </head>
   <body>
    <h2><xsl:value-of select="$title"/></h2>
    <p>Отчетный период: <xsl:value-of select="a:ЭДПФР/a:СЗВ-М/a:ОтчетныйПериод/a:Месяц"/>.<xsl:value-of select="a:ЭДПФР/a:СЗВ-М/a:ОтчетныйПериод/a:КалендарныйГод"/>, тип формы <xsl:value-of select="a:ЭДПФР/a:СЗВ-М/a:ТипФормы"/></p>
    <xsl:apply-templates select="*/*"/>
   </body>
  </html>
 </xsl:template>

 <!-- each element: its name, its attributes and text as name/value rows, then its children -->
 <xsl:template match="*">
  <h3><xsl:value-of select="name()"/></h3>
  <table>
   <xsl:for-each select="@*">
    <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
   </xsl:for-each>
   <xsl:if test="normalize-space(text())">
    <tr><th>Значение</th><td><xsl:value-of select="normalize-space(text())"/></td></tr>
   </xsl:if>
  </table>
  <xsl:if test="*"><div class="n"><xsl:apply-templates select="*"/></div></xsl:if>
 </xsl:template>
</xsl:stylesheet>

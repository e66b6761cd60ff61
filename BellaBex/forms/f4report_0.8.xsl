<?xml version="1.0" encoding="utf-8"?>
<!-- Print template of the 4-FSS report (format 0.8, form_4fss08): the exported F4REPORT as a readable
     HTML page. Plain XSLT 1.0, run by XsltUtils.transform. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:f="http://fz122.fss.ru">
 <xsl:output method="html" encoding="utf-8" indent="yes"/>
 <xsl:variable name="title">Расчет по начисленным и уплаченным страховым взносам (форма 4-ФСС), формат 0.8</xsl:variable>

 <xsl:template match="/">
  <html>
   <head>
    <title><xsl:value-of select="$title"/></title>
    <style>table{border-collapse:collapse;margin:4px 0}th,td{border:1px solid #888;padding:2px 6px;text-align:left}div.n{margin-left:24px}</style>
   </head>
   <body>
    <h2><xsl:value-of select="$title"/></h2>
    <p>Регистрационный номер <xsl:value-of select="f:F4REPORT/f:TITLE/@REG_NUM"/>, отчетный период <xsl:value-of select="f:F4REPORT/f:TITLE/@QUART_NUM"/>, год <xsl:value-of select="f:F4REPORT/f:TITLE/@YEAR_NUM"/></p>
    <table>
     <xsl:for-each select="*/@*">
      <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
     </xsl:for-each>
    </table>
    <xsl:apply-templates select="*/*"/>
   </body>
  </html>
 </xsl:template>

 <!-- each element: its name, its attributes as name/value rows, then its children -->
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

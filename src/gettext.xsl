<?xml version="1.0" encoding="utf-8"?>
<!-- The text report of dsResult.GetXml() (URLCHECKER/RESULT): one line a row, its values
     separated by "***" as the text logs are, which the Reports window reads back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:template match="/">
    <xsl:text>URL Checker Report&#10;&#10;Sno***URL***Status Code***Status***Last Run Time&#10;&#10;</xsl:text>
    <xsl:for-each select="URLCHECKER/RESULT">
      <xsl:value-of select="ID"/>***<xsl:value-of select="URL"/>***<xsl:value-of select="STATUSCODE"/>***<xsl:value-of select="STATUSDESCRIPTION"/>***<xsl:value-of select="LASTRUNTIME"/>***<xsl:text>&#10;</xsl:text>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>

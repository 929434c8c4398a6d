<?xml version="1.0" encoding="utf-8"?>
<!-- The HTML report mailed with Email Reports: a title and a table of the results
     (dataset URLCHECKER, one RESULT per row). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:template match="/">
    <html>
      <head>
        <title>URL Checker Report</title>
      </head>
      <body>
        <h2>URL Checker Report</h2>
        <table border="1" cellpadding="4" cellspacing="0">
          <tr>
            <th>#</th>
            <th>URL</th>
            <th>Status Code</th>
            <th>Status</th>
            <th>Last Run Time</th>
          </tr>
          <xsl:for-each select="URLCHECKER/RESULT">
            <tr>
              <td><xsl:value-of select="ID" /></td>
              <td><xsl:value-of select="URL" /></td>
              <td><xsl:value-of select="STATUSCODE" /></td>
              <td><xsl:value-of select="STATUSDESCRIPTION" /></td>
              <td><xsl:value-of select="LASTRUNTIME" /></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

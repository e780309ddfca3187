<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the device-status XML into the HTML report: a row for each child element of the document
     element and a column for each child element of those, headed by the first row's element names.
     The images are copied next to the report, so they are named without a folder. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Firmware Upgrade Report</title>
      </head>
      <body>
        <img src="Eurothermlogo.png" alt="Logo"/>
        <img src="epack.jpg" alt="EPack"/>
        <h1>Firmware Upgrade Report</h1>
        <table border="1">
          <tr>
            <xsl:for-each select="*/*[1]/*">
              <th><xsl:value-of select="local-name()"/></th>
            </xsl:for-each>
          </tr>
          <xsl:for-each select="*/*">
            <tr>
              <xsl:for-each select="*">
                <td><xsl:value-of select="."/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

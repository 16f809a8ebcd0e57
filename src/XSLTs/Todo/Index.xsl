<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/todos">
    <html>
      <body>
        <table>
          <tr><th>id</th><th>desc</th><th>priority</th><th>target</th><th>created</th></tr>
          <xsl:for-each select="todo">
            <tr><td><xsl:value-of select="@id"/></td><td><xsl:value-of select="@desc"/></td><td><xsl:value-of select="@priority"/></td><td><xsl:value-of select="@target"/></td><td><xsl:value-of select="@created"/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>

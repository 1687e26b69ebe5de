<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/">
    <xsl:for-each select="orders/order">INSERT INTO orders (id, customer, amount) VALUES (<xsl:value-of select="@id"/>, '<xsl:value-of select="@customer"/>', <xsl:value-of select="@amount"/>);
</xsl:for-each>
  </xsl:template>
</xsl:stylesheet>

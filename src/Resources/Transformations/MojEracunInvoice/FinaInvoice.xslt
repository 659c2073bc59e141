<?xml version="1.0" encoding="utf-8"?>
<!-- Converts a FinaInvoice invoice to MojEracunInvoice: a copy whose cbc:ProfileID is MojEracunInvoice. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2">
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()"/>
    </xsl:copy>
  </xsl:template>
  <xsl:template match="cbc:ProfileID">
    <xsl:copy>MojEracunInvoice</xsl:copy>
  </xsl:template>
</xsl:stylesheet>

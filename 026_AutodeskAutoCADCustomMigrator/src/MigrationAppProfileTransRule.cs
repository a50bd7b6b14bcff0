/// <remarks>
/// A product's migration profile: the rules that say, per registry value, how it migrates.
/// </remarks>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class MigrationAppProfile {

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("TransRule")]
    public MigrationAppProfileTransRule[] TransRule { get; set; }
}

/// <remarks>
/// One rule: the value it applies to ("Node\Value", see RegEntry.RegKeyMatch), the file
/// extensions of the files that go with it (';' separated), and its default folder.
/// </remarks>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class MigrationAppProfileTransRule {

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SrcRegKey { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Extension { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DefaultLocation { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public MigrationAppProfileTransRuleAction Action { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum MigrationAppProfileTransRuleAction {

    /// <remarks/>
    Copy,

    /// <remarks/>
    Migrate,

    /// <remarks/>
    ForceMigrate,

    /// <remarks/>
    Ignore,

    /// <remarks/>
    ZipMigrate,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum MigrationAppProfileToolPaletteIDsItemType {

    /// <remarks/>
    Tool,

    /// <remarks/>
    Palette,

    /// <remarks/>
    Category,

    /// <remarks/>
    Catalog,

    /// <remarks/>
    Package,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum MigrationAppProfileRegNodeRegTree {

    /// <remarks/>
    HKLM,

    /// <remarks/>
    HKCU,
}

namespace Authentication.Service.NSwag {
    
    
    /// <summary>Authentikations-Typ</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum AuthenticationAppType {
        
        WebApp = 0,
        
        Android = 1,
        
        IOS = 2,
    }
}

namespace ZK.Service.TService.NSwag
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum EreignisTypeEnum 
    {
        
        ZutrittFreigeben = 0,
        
        ZutrittVerweigern = 1,
        
        TürFreigebenTaster = 2,
        
        TuerGeoeffnet = 3,
        
        TuerUeberwachungTimeout = 4,
        
        TuerGeschlossen = 5,
        
        TuerAlarmEin = 6,
        
        TuerAlarmAus = 7,
        
        SabotageKontaktGeoeffnet = 20,
        
        SabotageKontaktGeschlossen = 21,
        
        SabotageAlarmEin = 22,
        
        SabotageAlarmAus = 23,
        
        ModulBoot = 24,
        
        ModulOnline = 25,
        
        EmaStatusGeschlossen = 26,
        
        EmaStatusGeoeffnet = 27,
        
        EmaMeldelinieGeschlossen = 28,
        
        EmaMeldelinieGeoeffnet = 29,
        
        BerechtigungsprofilUpdate = 40,
        
        WriteCardDataFailed = 41,
        
        WriteCardDataSuccess = 42,
        
    }
}

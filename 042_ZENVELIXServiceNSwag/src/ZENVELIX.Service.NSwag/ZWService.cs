using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections;
using System.Dynamic;
using Newtonsoft.Json;
namespace ZENVELIX.Service.NSwag
{
    #region VerbuchungsregelZuordnungModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class VerbuchungsregelZuordnungModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Zuordnungstyp", Required = Newtonsoft.Json.Required.Always)]
        public VerbuchungsregelZuordnungstypEnum Zuordnungstyp { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdVerbuchungsregel", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdVerbuchungsregel { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdZuordnung", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdZuordnung { get; set; }

        [Newtonsoft.Json.JsonProperty("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }

        [Newtonsoft.Json.JsonProperty("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameVerbuchungsregel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameVerbuchungsregel { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameZuordnung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameZuordnung { get; set; }

        [Newtonsoft.Json.JsonProperty("RefKuerzelZuordnung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefKuerzelZuordnung { get; set; }

        [Newtonsoft.Json.JsonProperty("IsModelReadOnly", Required = Newtonsoft.Json.Required.Always)]
        public bool IsModelReadOnly { get; set; }
    }
    #endregion

    #region VerbuchungstagModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class VerbuchungstagModel
    {
        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.Always)]
        public int Value { get; set; }

        [Newtonsoft.Json.JsonProperty("Verbuchungstag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Verbuchungstag { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
    #endregion

    #region JournalspalteModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class JournalspalteModel
    {
        [Newtonsoft.Json.JsonProperty("Nr", Required = Newtonsoft.Json.Required.Always)]
        public int Nr { get; set; }

        [Newtonsoft.Json.JsonProperty("Spaltenname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Spaltenname { get; set; }

        [Newtonsoft.Json.JsonProperty("Kategorie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Kategorie { get; set; }

        [Newtonsoft.Json.JsonProperty("Einheit", Required = Newtonsoft.Json.Required.Always)]
        public int Einheit { get; set; }

        [Newtonsoft.Json.JsonProperty("Kumulationsperiode", Required = Newtonsoft.Json.Required.Always)]
        public int Kumulationsperiode { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
    #endregion

    #region AbrechnungsprozessModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class AbrechnungsprozessModel
    {
        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.Always)]
        public int Value { get; set; }

        [Newtonsoft.Json.JsonProperty("Stellung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Stellung { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderKey", Required = Newtonsoft.Json.Required.Always)]
        public int OrderKey { get; set; }
    }
    #endregion

    #region VerbuchungFunctionModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class VerbuchungFunctionModel
    {
        [Newtonsoft.Json.JsonProperty("Function", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Function { get; set; }

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
    #endregion

    #region VerbuchungsregelVerbuchungModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class VerbuchungsregelVerbuchungModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdVerbuchungsregel", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdVerbuchungsregel { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNameVerbuchungsregel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNameVerbuchungsregel { get; set; }

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Zielkonto", Required = Newtonsoft.Json.Required.Always)]
        public int Zielkonto { get; set; }

        [Newtonsoft.Json.JsonProperty("DescriptionZielkonto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DescriptionZielkonto { get; set; }

        [Newtonsoft.Json.JsonProperty("Verbuchungstag", Required = Newtonsoft.Json.Required.Always)]
        public int Verbuchungstag { get; set; }

        [Newtonsoft.Json.JsonProperty("DescriptionVerbuchungstag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DescriptionVerbuchungstag { get; set; }

        [Newtonsoft.Json.JsonProperty("Position", Required = Newtonsoft.Json.Required.Always)]
        public int Position { get; set; }

        [Newtonsoft.Json.JsonProperty("Formel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Formel { get; set; }

        [Newtonsoft.Json.JsonProperty("GiltVonDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime GiltVonDate { get; set; }

        [Newtonsoft.Json.JsonProperty("GiltBisDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? GiltBisDate { get; set; }

        [Newtonsoft.Json.JsonProperty("Editability", Required = Newtonsoft.Json.Required.Always)]
        public ModelEditabilityEnum Editability { get; set; }
    }
    #endregion

    #region FormelValidationResultModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class FormelValidationResultModel
    {
        [Newtonsoft.Json.JsonProperty("IsValid", Required = Newtonsoft.Json.Required.Always)]
        public bool IsValid { get; set; }

        [Newtonsoft.Json.JsonProperty("ErrorMsg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorMsg { get; set; }
    }
    #endregion

    #region WochenmodellModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WochenmodellModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("ZyklusLaenge", Required = Newtonsoft.Json.Required.Always)]
        public int ZyklusLaenge { get; set; }

        [Newtonsoft.Json.JsonProperty("ZyklusStartDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime ZyklusStartDate { get; set; }

        [Newtonsoft.Json.JsonProperty("BetriebskalenderUeberplanen", Required = Newtonsoft.Json.Required.Always)]
        public bool BetriebskalenderUeberplanen { get; set; }

        [Newtonsoft.Json.JsonProperty("SchichtwechselTagesbeginn", Required = Newtonsoft.Json.Required.Always)]
        public int SchichtwechselTagesbeginn { get; set; }

        [Newtonsoft.Json.JsonProperty("WochenmodellTage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<WochenmodellTagModel> WochenmodellTage { get; set; }

        [Newtonsoft.Json.JsonProperty("IsInUse", Required = Newtonsoft.Json.Required.Always)]
        public bool IsInUse { get; set; }
    }
    #endregion

    #region WochenmodellTagModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WochenmodellTagModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("RefIdWochenmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdWochenmodell { get; set; }

        [Newtonsoft.Json.JsonProperty("TagIndex", Required = Newtonsoft.Json.Required.Always)]
        public int TagIndex { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdTagesmodell", Required = Newtonsoft.Json.Required.Always)]
        public System.Guid RefIdTagesmodell { get; set; }
    }
    #endregion

    #region TagesmodellEditModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class TagesmodellEditModel
    {
        [Newtonsoft.Json.JsonProperty("TagesmodellModel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public TagesmodellModel TagesmodellModel { get; set; }

        [Newtonsoft.Json.JsonProperty("TagesmodellIntervallModels", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<TagesmodellIntervallModel> TagesmodellIntervallModels { get; set; }

        [Newtonsoft.Json.JsonProperty("CurrentPausenregelung", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PausenregelungModel CurrentPausenregelung { get; set; }

        [Newtonsoft.Json.JsonProperty("CurrentRundungsprofil", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public RundungsprofilModel CurrentRundungsprofil { get; set; }

        [Newtonsoft.Json.JsonProperty("CurrentZuschlagprofilName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentZuschlagprofilName { get; set; }

        [Newtonsoft.Json.JsonProperty("Verbuchungsregeln", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Verbuchungsregeln { get; set; }

        [Newtonsoft.Json.JsonProperty("DatenhaltungStartDate", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime DatenhaltungStartDate { get; set; }
    }
    #endregion

    #region ReportRequestModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ReportRequestModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("ReportName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReportName { get; set; }

        [Newtonsoft.Json.JsonProperty("ReportHeaderText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReportHeaderText { get; set; }

        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }

        [Newtonsoft.Json.JsonProperty("Mitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Mitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("ReportParameters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ReportRequestParameterModel> ReportParameters { get; set; }
    }
    #endregion

    #region ReportRequestParameterModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ReportRequestParameterModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("Key", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }

        [Newtonsoft.Json.JsonProperty("Value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }
    #endregion

    #region MandantModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MandantModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("Kurzname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Kurzname { get; set; }

        [Newtonsoft.Json.JsonProperty("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandantToken { get; set; }

        [Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActive { get; set; }
    }
    #endregion

    #region ZWResponseDeleteMandant
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZWResponseDeleteMandant
    {
        [Newtonsoft.Json.JsonProperty("Success", Required = Newtonsoft.Json.Required.Always)]
        public bool Success { get; set; }

        [Newtonsoft.Json.JsonProperty("Messages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Messages { get; set; }
    }
    #endregion

    #region ZWRequestCopyMandant
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class ZWRequestCopyMandant
    {
        [Newtonsoft.Json.JsonProperty("MandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandantToken { get; set; }

        [Newtonsoft.Json.JsonProperty("NewMandantToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NewMandantToken { get; set; }

        [Newtonsoft.Json.JsonProperty("TokenOffset", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TokenOffset { get; set; }

        [Newtonsoft.Json.JsonProperty("MandantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandantName { get; set; }

        [Newtonsoft.Json.JsonProperty("MandantKurzname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandantKurzname { get; set; }

        [Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Always)]
        public bool IsActive { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonDisplayPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonDisplayPattern { get; set; }
    }
    #endregion

    #region MitarbeiterRueckrechnungsdedarfModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterRueckrechnungsdedarfModel
    {
        [Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [Newtonsoft.Json.JsonProperty("Rueckrechnungsbedarf", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public RueckrechnungsdedarfModel Rueckrechnungsbedarf { get; set; }
    }
    #endregion

    #region RueckrechnungsdedarfModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class RueckrechnungsdedarfModel
    {
        [Newtonsoft.Json.JsonProperty("Von", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Von { get; set; }

        [Newtonsoft.Json.JsonProperty("Bis", Required = Newtonsoft.Json.Required.Always)]
        public System.DateTime Bis { get; set; }

        [Newtonsoft.Json.JsonProperty("Tage", Required = Newtonsoft.Json.Required.Always)]
        public int Tage { get; set; }
    }
    #endregion

    #region MitarbeiterUrlaubabrechnungsbedarfModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterUrlaubabrechnungsbedarfModel : DefaultModel
    {
        [Newtonsoft.Json.JsonProperty("PersonToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonToken { get; set; }

        [Newtonsoft.Json.JsonProperty("Abrechnungsbedarf_Jahr", Required = Newtonsoft.Json.Required.Always)]
        public int Abrechnungsbedarf_Jahr { get; set; }

        [Newtonsoft.Json.JsonProperty("IsAbgerechnet", Required = Newtonsoft.Json.Required.Always)]
        public bool IsAbgerechnet { get; set; }

        [Newtonsoft.Json.JsonProperty("HasUrlaubsanspruch", Required = Newtonsoft.Json.Required.Always)]
        public bool HasUrlaubsanspruch { get; set; }
    }
    #endregion

    #region MitarbeiterAssignmentModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterAssignmentModel : MitarbeiterModel
    {
        [Newtonsoft.Json.JsonProperty("RefCurrentWochenmodellName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefCurrentWochenmodellName { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNextWochenmodellDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNextWochenmodellDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("RefCurrentVertragssollmodellName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefCurrentVertragssollmodellName { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNextVertragssollmodellDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNextVertragssollmodellDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("RefCurrentMitarbeiterkategorieKuerzel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefCurrentMitarbeiterkategorieKuerzel { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNextMitarbeiterkategorieDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNextMitarbeiterkategorieDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("RefCurrentUrlaubsanspruch", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public decimal? RefCurrentUrlaubsanspruch { get; set; }

        [Newtonsoft.Json.JsonProperty("RefNextUrlaubsanspruchDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefNextUrlaubsanspruchDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("RefCurrentBetriebszugehoerigkeit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefCurrentBetriebszugehoerigkeit { get; set; }

        [Newtonsoft.Json.JsonProperty("RefCurrentBetriebskalenderName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RefCurrentBetriebskalenderName { get; set; }

        [Newtonsoft.Json.JsonProperty("ErsterEintritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? ErsterEintritt { get; set; }

        [Newtonsoft.Json.JsonProperty("LetzterAustritt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? LetzterAustritt { get; set; }
    }
    #endregion

    #region MitarbeiterAbrechnungskreisSetzenModel
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.20.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MitarbeiterAbrechnungskreisSetzenModel
    {
        [Newtonsoft.Json.JsonProperty("SelectedMitarbeiter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> SelectedMitarbeiter { get; set; }

        [Newtonsoft.Json.JsonProperty("RefIdAbrechnungskreis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> RefIdAbrechnungskreis { get; set; }
    }
    #endregion

#pragma warning restore  1591
}

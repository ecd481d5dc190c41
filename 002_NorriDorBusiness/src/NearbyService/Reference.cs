namespace NorriDor.Business.NearbyService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetPartnersCompletedEventHandler(object sender, GetPartnersCompletedEventArgs e);
}

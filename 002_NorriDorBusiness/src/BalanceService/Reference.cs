namespace NorriDor.Business.BalanceService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetBalanceCompletedEventHandler(object sender, GetBalanceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetBalanceWithoutMobilityCompletedEventHandler(object sender, GetBalanceWithoutMobilityCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetBalanceWithoutSaldoCompletedEventHandler(object sender, GetBalanceWithoutSaldoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetMobilityServicesCompletedEventHandler(object sender, GetMobilityServicesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetPinUrlCompletedEventHandler(object sender, GetPinUrlCompletedEventArgs e);
}

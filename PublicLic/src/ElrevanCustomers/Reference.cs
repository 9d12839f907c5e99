namespace PublicLic.ElrevanCustomers {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void RegisterSoftwareCompletedEventHandler(object sender, RegisterSoftwareCompletedEventArgs e);
}
namespace PublicLic.ElrevanCustomers {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void IsComputerValidCompletedEventHandler(object sender, IsComputerValidCompletedEventArgs e);
}
namespace PublicLic.ElrevanCustomers {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SaveCustomerInfoCompletedEventHandler(object sender, SaveCustomerInfoCompletedEventArgs e);
}
namespace PublicLic.ElrevanCustomers {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void IsRegCodeOpenCompletedEventHandler(object sender, IsRegCodeOpenCompletedEventArgs e);
}

namespace Bellalin.Mobile.ViewModels.Resources.Pension {
    /// <summary>
    ///   Một lớp ràng buộc chuỗi được cấp phát mạnh mẽ, được thiết kế để tra cứu bản địa hóa các chuỗi, v.v.
    /// </summary>
    // Lớp này được tạo bằng Công cụ class StronglyTypedResourceBuilder
    // thông qua một công cụ chẳng hạn như ResGen hoặc Visual Studio.
    // Để thêm hoặc bớt một thành viên, hãy chỉnh sửa tệp .ResX, sau đó chạy lại ResGen
    // với tùy chọn /str của dòng lệnh hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SinglePaymentInAppFundAllocationStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SinglePaymentInAppFundAllocationStrings() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu trong bộ nhớ đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentInAppFundAllocationSt" +
                            "rings", typeof(SinglePaymentInAppFundAllocationStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của chuỗi luồng hiện tại cho 
        ///   tất cả các lệnh tra cứu tài nguyên rằng Token ràng buộc chuỗi được cấp phát mạnh mẽ này đang sử dụng.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AllocationOfFunds {
            get {
                return ResourceManager.GetString("AllocationOfFunds", resourceCulture);
            }
        }
        
        public static string BasedAllocationOfFunds {
            get {
                return ResourceManager.GetString("BasedAllocationOfFunds", resourceCulture);
            }
        }
        
        public static string FundAllocation {
            get {
                return ResourceManager.GetString("FundAllocation", resourceCulture);
            }
        }
        
        public static string ChangeYourInvestmentApproach {
            get {
                return ResourceManager.GetString("ChangeYourInvestmentApproach", resourceCulture);
            }
        }
        
        public static string ChangeYourInvestmentApproachTablet {
            get {
                return ResourceManager.GetString("ChangeYourInvestmentApproachTablet", resourceCulture);
            }
        }
        
        public static string CallUsLink {
            get {
                return ResourceManager.GetString("CallUsLink", resourceCulture);
            }
        }
        
        public static string InvestmentApproachRiskDescription {
            get {
                return ResourceManager.GetString("InvestmentApproachRiskDescription", resourceCulture);
            }
        }
        
        public static string MonthlyPaymentAllocation {
            get {
                return ResourceManager.GetString("MonthlyPaymentAllocation", resourceCulture);
            }
        }
        
        public static string MonthlyPaymentAllocationNoInvestmentStrategy {
            get {
                return ResourceManager.GetString("MonthlyPaymentAllocationNoInvestmentStrategy", resourceCulture);
            }
        }
        
        public static string MonthlyPaymentAllocationNoInvestmentStrategyManaged {
            get {
                return ResourceManager.GetString("MonthlyPaymentAllocationNoInvestmentStrategyManaged", resourceCulture);
            }
        }
        
        public static string UnitsHeld {
            get {
                return ResourceManager.GetString("UnitsHeld", resourceCulture);
            }
        }
        
        public static string UnitPrice {
            get {
                return ResourceManager.GetString("UnitPrice", resourceCulture);
            }
        }
        
        public static string FundValue {
            get {
                return ResourceManager.GetString("FundValue", resourceCulture);
            }
        }
        
        public static string Allocation {
            get {
                return ResourceManager.GetString("Allocation", resourceCulture);
            }
        }
        
        public static string FundRiskLevel {
            get {
                return ResourceManager.GetString("FundRiskLevel", resourceCulture);
            }
        }
        
        public static string FundFactSheet {
            get {
                return ResourceManager.GetString("FundFactSheet", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NeedHelp {
            get {
                return ResourceManager.GetString("NeedHelp", resourceCulture);
            }
        }
        
        public static string UnitsFormat {
            get {
                return ResourceManager.GetString("UnitsFormat", resourceCulture);
            }
        }
        
        public static string AllocationFormat {
            get {
                return ResourceManager.GetString("AllocationFormat", resourceCulture);
            }
        }
        
        public static string RiskLevelFormat {
            get {
                return ResourceManager.GetString("RiskLevelFormat", resourceCulture);
            }
        }

        public static string EditFunds {
            get {
                return ResourceManager.GetString("EditFunds", resourceCulture);
            }
        }
        
        public static string CaveatChipText {
            get {
                return ResourceManager.GetString("CaveatChipText", resourceCulture);
            }
        }
        
        public static string FundPercentInputHeader {
            get {
                return ResourceManager.GetString("FundPercentInputHeader", resourceCulture);
            }
        }

        public static string SoftClosedText {
            get {
                return ResourceManager.GetString("SoftClosedText", resourceCulture);
            }
        }

        public static string CashInvestmentsText {
            get {
                return ResourceManager.GetString("CashInvestmentsText", resourceCulture);
            }
        }
        
        public static string CashInvestmentsLinkText {
            get {
                return ResourceManager.GetString("CashInvestmentsLinkText", resourceCulture);
            }
        }
    }
}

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
    public class SinglePaymentInAppEditFundAllocationStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SinglePaymentInAppEditFundAllocationStrings() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu trong bộ nhớ đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentInAppEditFundAllocationS" +
                            "trings", typeof(SinglePaymentInAppEditFundAllocationStrings).Assembly);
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
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string AllocationEntryHint {
            get {
                return ResourceManager.GetString("AllocationEntryHint", resourceCulture);
            }
        }
        
        public static string AllocationMyMoneyEntryHint {
            get {
                return ResourceManager.GetString("AllocationMyMoneyEntryHint", resourceCulture);
            }
        }
        
        public static string TrailingText {
            get {
                return ResourceManager.GetString("TrailingText", resourceCulture);
            }
        }
        
        public static string PercentageToAllocate {
            get {
                return ResourceManager.GetString("PercentageToAllocate", resourceCulture);
            }
        }
        
        public static string ButtonConfirm {
            get {
                return ResourceManager.GetString("ButtonConfirm", resourceCulture);
            }
        }
    }
}

#pragma warning disable 1591

namespace dradato {
    
    
    public partial class Resource {
        
        public partial class Style {
            
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Xml {
            
            // aapt resource value: 0x7f060000
            public const int advert_image_gradient = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int advert_image_gradient_bottom = 2131099649;
            
            // aapt resource value: 0x7f060002
            public const int searchable = 2131099650;
            
            static Xml() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591

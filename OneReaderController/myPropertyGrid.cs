/*
 * Makes the property grid show only the properties that the selected object lists in its
 * PublicProperties, each under the category stored with its name. myPropertyGrid swaps in myTab
 * for whatever tab the grid asks for. myTab looks up each listed name among the object's real
 * properties and wraps it with the category from the list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace OneReaderController
{
    public class myPropertyGrid : PropertyGrid
    {
        private System.ComponentModel.Container components = null;
        public myPropertyGrid()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
		{
            this.Name = "myPropertyGrid";
		}

        /// <summary>
        /// The grid calls this to build its tabs. It returns myTab whatever tabType is requested,
        /// so every tab filters properties the same way.
        /// </summary>
        protected override System.Windows.Forms.Design.PropertyTab CreatePropertyTab(Type tabType)
        {
            return new myTab();
        }
    }

    public class myTab : System.Windows.Forms.Design.PropertyTab
    {
        private System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16,16);
        public myTab() {}
        /// <summary>
        /// The selected object must implement ICustomClass, and each listed name must match one of
        /// its properties. Find ignores case. The result holds only the listed properties, in list
        /// order. For example, a list holding ROSpecPriority under "ROSpec Parameters" yields one
        /// row in that category.
        /// </summary>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(Object component, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc;
            if (attributes != null)
                pdc = TypeDescriptor.GetProperties(component, attributes);
            else
                pdc = TypeDescriptor.GetProperties(component);

            ICustomClass customClass = (ICustomClass)component;
            PropertyDescriptor[] shown = new PropertyDescriptor[customClass.PublicProperties.Count];

            for (int i = 0; i < customClass.PublicProperties.Count; i++)
            {
                PropertyDescriptor descriptor = pdc.Find(customClass.PublicProperties[i].Name, true);
                //we must specify its category so it can be displayed
                shown[i] = TypeDescriptor.CreateProperty(descriptor.ComponentType, descriptor, new CategoryAttribute(customClass.PublicProperties[i].Category));
            }
                
            return new PropertyDescriptorCollection(shown);
        }
        /// <summary>
        /// Delegates with null attributes, which makes the overload above fetch every property
        /// before filtering.
        /// </summary>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(Object component)
        {
            return GetProperties(component, null);
        }

        public override string TabName
        {
            get { return "Properties"; }
        }

        public override System.Drawing.Bitmap Bitmap
        {
            get { return bitmap; }
        }
    }
}

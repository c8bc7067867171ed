/*
 * WindowDesigner is the design-time designer that the Designer attribute on Window selects. It
 * keeps a reference to the Window being edited and exposes one smart-tag action list, which is
 * created on first request and then cached. That list offers a single command that calls
 * Window.ResetTabIndex and then shows a confirmation message.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace ClassLibrary.UserClass
{
    internal class WindowDesigner : ParentControlDesigner
    {
        private Window Window
        {
            get;
            set;
        }

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Created once and reused, so every query of the smart tag gets the same list.
                if (DesignerActionListCollection == null)
                {
                    DesignerActionListCollection = new DesignerActionListCollection();
                    DesignerActionListCollection.Add(new WindowDesignerActionList(this));
                }

                return DesignerActionListCollection;
            }
        }

        private DesignerActionListCollection DesignerActionListCollection
        {
            get;
            set;
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // The cast requires the designed component to be a Window.
            Window = (Window)component;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true && Window != null)
            {
                // Drops the reference to the edited Window before the base designer is disposed.
                Window = null;
            }

            base.Dispose(disposing);
        }
    }

    internal class WindowDesignerActionList : DesignerActionList
    {
        private Window Window
        {
            get;
            set;
        }

        private WindowDesigner WindowDesigner
        {
            get;
            set;
        }

        public WindowDesignerActionList(WindowDesigner designer)
            : base(designer.Component)
        {
            // The same Window that the designer holds. The action list keeps its own reference for
            // ResetTabIndex.
            Window = (Window)designer.Component;
            WindowDesigner = designer;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // The method item names ResetTabIndex by string, and DesignerActionMethodItem looks
            // that method up on this list, so the private method's name must stay the same. The
            // final true also shows the item as a designer verb.
            return new DesignerActionItemCollection
            {
                new DesignerActionHeaderItem("Window","分组1"),
                new DesignerActionMethodItem(this,"ResetTabIndex","重置 TabIndex","分组1","重新窗体所有子控件的 TabIndex (递归)",true),
            };
        }

        private void ResetTabIndex()
        {
            Window.ResetTabIndex();
            // Shown after the renumbering completes without throwing.
            MessageBoxHelper.ShowInformation("已重置 TabIndex");
        }
    }
}

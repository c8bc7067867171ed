/*
 * Design-time helpers for editing properties. ComboBox is a converter that offers a fixed dropdown
 * of "NotSet" plus the main form's methods whose names start with "Sys_". ImageSelectorTypeEditor
 * opens a file dialog and stores the chosen image as a relative path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Reflection;
using System.IO;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 属性编辑相关的一系列类
    /// </summary>
    public class UITypeEditeHelper
    {
        public UITypeEditeHelper()
        {
        }

        /// <summary>
        /// 一个下拉列表框属性编辑的例子
        /// </summary>
        /// <example>
        /// [Editor(typeof(MyEditor.ComboBox), typeof(UITypeEditor))]
        /// [TypeConverter(typeof(MyEditor.ComboBox))]
        /// public string Select
        /// {
        ///     get { return this._Select; }
        ///     set { this._Select = value; }
        /// }
        /// </example>
        public class ComboBox : StringConverter
        {
            /// <summary>
            /// Filled once by the static constructor, so methods added to the main form later do
            /// not appear. The constructor reads Globalspace.SystemMainForm, so that form must
            /// exist before the converter is first used.
            /// </summary>
            private static string[] Methods;
            static ComboBox()
            {
                List<string> methods = new List<string>();
                // "NotSet" is always the first choice, ahead of the method names.
                methods.Add("NotSet");
                foreach (MethodInfo method in Globalspace.SystemMainForm.GetInstanceMethods())
                {
                    if (method.Name.StartsWith("Sys_"))
                    {
                        methods.Add(method.Name);
                    }
                }
                UITypeEditeHelper.ComboBox.Methods = methods.ToArray();
            }
            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Returning true makes the property grid show a dropdown of standard values.
                return true;
            }
            public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                return new TypeConverter.StandardValuesCollection(UITypeEditeHelper.ComboBox.Methods);
            }
            public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Exclusive values mean only the listed names can be chosen; free text is not
                // accepted.
                return true;
            }
        }

        public class ImageSelectorTypeEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // Without an instance the base edit style is returned, so no edit button is shown.
                if (context == null || context.Instance == null)
                {
                    return base.GetEditStyle(context);
                }
                // Modal style shows a "..." button that calls EditValue.
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // With no context, instance or provider, the value is returned unchanged.
                if (context == null || context.Instance == null || provider == null)
                {
                    return value;
                }
                else
                {
                    try
                    {
                        IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                        System.Windows.Forms.OpenFileDialog FileDialog = new System.Windows.Forms.OpenFileDialog();
                        // "All files" is the first filter and is therefore selected by default.
                        FileDialog.Filter = "ALL FILES (*.*)|*.*|JPG (*.JPG)|*.JPG,*.JPEG|BMP (*.BMP)|*.BMP|GIF (*.GIF)|*.GIF|PNG (*.PNG)|*.PNG";
                        FileDialog.CheckFileExists = true;
                        string filePath = (string)value;
                        // A stored path that still resolves to an existing file preselects that
                        // file in the dialog. A missing file resets the value to null, so
                        // cancelling then clears the property; for example, a stored "img\a.png"
                        // that was deleted becomes null on Cancel.
                        if (filePath != null)
                        {
                            if (!File.Exists(FilePathHelper.GetAbsolutePath(filePath)))
                            {
                                filePath = null;
                            }
                            else
                            {
                                FileDialog.FileName = FilePathHelper.GetAbsolutePath(filePath);
                            }
                        }
                        using (FileDialog)
                        {
                            if (FileDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The chosen file is stored relative, using FilePathHelper, rather
                                // than as the absolute dialog result.
                                filePath = FilePathHelper.GetRelativePath(FileDialog.FileName);
                            }
                        }
                        // On Cancel this is the original value, or null when that file no longer
                        // exists.
                        return filePath;
                    }
                    finally
                    {
                    }
                }
            }
        }
    }
}

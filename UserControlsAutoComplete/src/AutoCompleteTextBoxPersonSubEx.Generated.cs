/*
 * Lays out the two child boxes: the dictionary box on the left, and the person box from x 150 to
 * the right edge of the 400-wide control.
 */
namespace UserControls.AutoComplete
{
	partial class AutoCompleteTextBoxPersonSubEx
	{
		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this._searchField = new UserControls.AutoComplete.AutoCompleteTextBoxDictionary();
			this._personSub = new UserControls.AutoComplete.AutoCompleteTextBoxPersonSub();
			this.SuspendLayout();
			// 
			// _searchField
			// 
			this._searchField.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._searchField.Dictionary = global::UserControls.AutoComplete.Dictionary.检索字段;
			this._searchField.DropDownAutoSuitWidth = false;
			this._searchField.Location = new System.Drawing.Point(0, 0);
			this._searchField.Name = "_searchField";
			this._searchField.Size = new System.Drawing.Size(100, 21);
			this._searchField.TabIndex = 0;
			// 
			// _personSub
			// 
			this._personSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._personSub.Location = new System.Drawing.Point(150, 0);
			this._personSub.Name = "_personSub";
			this._personSub.Size = new System.Drawing.Size(250, 21);
			this._personSub.TabIndex = 1;
			// 
			// AutoCompleteTextBoxPersonSubEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._searchField);
			this.Controls.Add(this._personSub);
			this.Name = "AutoCompleteTextBoxPersonSubEx";
			this.Size = new System.Drawing.Size(400, 21);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		/// <summary>
		/// Child boxes: the dictionary box sets the person box's search field.
		/// </summary>
		private AutoCompleteTextBoxDictionary _searchField;
		/// <summary>
		/// Anchored left and right, so it stretches when the control widens.
		/// </summary>
		private AutoCompleteTextBoxPersonSub _personSub;
	}
}

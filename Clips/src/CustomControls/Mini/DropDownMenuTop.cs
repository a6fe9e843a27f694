/*
 * The drop-down under the header's File, Options and Help buttons. StateOfDropDown picks which
 * items are listed; a click on an item hides the menu and raises TopMenuAction with the matching
 * ClipMaster.TopMenuActionsType. MainForm shows, places and hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	/// <summary>
	/// One label per item, stacked top to bottom; the control is sized to fit them.
	/// </summary>
	public class DropDownMenuTop : System.Windows.Forms.UserControl
	{
		public enum TypeDropDownState
		{
			File,
			Options,
			Help
		}

		private const int itemHeight = 20;
		private const int itemWidth = 120;

		private TypeDropDownState stateOfDropDown = TypeDropDownState.File;
		public ClipMaster ClipMaster;
		public event OnTopMenuAction TopMenuAction;

		public DropDownMenuTop()
		{
			this.BackColor = Color.FromArgb(44, 44, 44);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			loadItems();
		}

		/// <summary>
		/// Setting the state rebuilds the item list: File gives Open, Options and Exit (the header
		/// shows no Options button), Options gives Options, Help gives Help Topics, Activate and About.
		/// </summary>
		public TypeDropDownState StateOfDropDown
		{
			get { return stateOfDropDown; }
			set
			{
				stateOfDropDown = value;
				loadItems();
			}
		}

		private void loadItems()
		{
			this.SuspendLayout();
			this.Controls.Clear();
			switch (stateOfDropDown)
			{
				case TypeDropDownState.File:
					addItem("Open", ClipMaster.TopMenuActionsType.Open);
					addItem("Options", ClipMaster.TopMenuActionsType.Options);
					addItem("Exit", ClipMaster.TopMenuActionsType.Exit);
					break;
				case TypeDropDownState.Options:
					addItem("Options", ClipMaster.TopMenuActionsType.Options);
					break;
				case TypeDropDownState.Help:
					addItem("Help Topics", ClipMaster.TopMenuActionsType.HelpTopics);
					addItem("Activate", ClipMaster.TopMenuActionsType.Activate);
					addItem("About", ClipMaster.TopMenuActionsType.About);
					break;
			}
			this.Size = new Size(itemWidth + 2, this.Controls.Count * itemHeight + 2);
			this.ResumeLayout();
		}

		private void addItem(string text, ClipMaster.TopMenuActionsType action)
		{
			Label item = new Label();
			item.Text = text;
			item.Tag = action;
			item.ForeColor = Color.White;
			item.BackColor = this.BackColor;
			item.TextAlign = ContentAlignment.MiddleLeft;
			item.Location = new Point(1, 1 + this.Controls.Count * itemHeight);
			item.Size = new Size(itemWidth, itemHeight);
			item.MouseEnter += new EventHandler(item_MouseEnter);
			item.MouseLeave += new EventHandler(item_MouseLeave);
			item.Click += new EventHandler(item_Click);
			this.Controls.Add(item);
		}

		private void item_MouseEnter(object sender, EventArgs e)
		{
			((Label)sender).BackColor = Color.DimGray;
		}

		private void item_MouseLeave(object sender, EventArgs e)
		{
			((Label)sender).BackColor = this.BackColor;
		}

		/// <summary>
		/// The menu is hidden before the action is raised, so a modal dialog opened by the action
		/// does not leave it on screen.
		/// </summary>
		private void item_Click(object sender, EventArgs e)
		{
			this.Visible = false;
			if (TopMenuAction != null)
			{
				TopMenuAction((ClipMaster.TopMenuActionsType)((Label)sender).Tag);
			}
		}
	}
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Sage.ELNETIA.ComboDataProviders
{
	/// <summary>
	/// A button that can interact with a pick list.
	/// <para>
	/// In addition to looking like a standard button, this button raises an OnClick event that will cause <see cref="PickList"/>'s
	/// PickListPressed method to be called.  This can be used to allow you to associate many pick lists with a page or control that
	/// all use a single shared button, while also allowing the developer to choose which pick list to use based on the page or control's
	/// proerties.
	/// </para>
	/// </summary>
	public class PickListButton: Button
	{
		#region Private Fields

		ISupportPickList _pickList;
		Control _controlForOutput;
		ITakePickListResult _results;
		
		#endregion

		/// <summary>
		/// Raises the OnClick event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnClick(EventArgs e)
		{
			// Click handlers run first, so they can still change PickList or the targets before
			// the list opens.
			base.OnClick(e);
			if (PickList != null && ControlForOutput != null)
			{
				string list = PickList.PickListPressed(ControlForOutput);
				// A null or empty result means nothing was picked, so the output control is left
				// unchanged.
				if (list != null && list != String.Empty && Results != null)
				{
					Results.SetResultFromPickList(list, ControlForOutput);
				}
			}
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the pick list.
		/// </summary>
		/// <value>The pick list.</value>
		[Description("An ISupportPickList to respond to the OnClick event")]
		public ISupportPickList PickList
		{
			get
			{
				return _pickList;
			}
			set
			{
				_pickList = value;
			}
		}

		/// <summary>
		/// Gets or sets the picklist result consumer.
		/// </summary>
		/// <value>The results.</value>
		[Description("An ITakePickListResult to recieve the pick list resutlts")]
		public ITakePickListResult Results
		{
			get
			{
				return _results;
			}
			set
			{
				_results = value;
			}
		}

		/// <summary>
		/// Gets or sets the control that will receive the pick list output.
		/// </summary>
		/// <value>The control for output.</value>
		[Description("The control that received the results of the picklist")]
		public Control ControlForOutput
		{
			get
			{
				return _controlForOutput;
			}
			set
			{
				_controlForOutput = value;
			}
		}

		#endregion
	}
}

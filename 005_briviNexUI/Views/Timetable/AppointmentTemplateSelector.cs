/*
 * Picks the AllDay template for Telerik appointments marked all-day. It picks NotAllDay for
 * everything else, including null items and items that are not an Appointment.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace briviNex.UI.Views.Timetable
{
	public class AppointmentTemplateSelector : DataTemplateSelector
	{
		public DataTemplate AllDay { get; set; }
		public DataTemplate NotAllDay { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			var appointment = item as Appointment;

			if (appointment != null && appointment.IsAllDay)
			{
				return this.AllDay;
			}

			return this.NotAllDay;
		}
	}
}

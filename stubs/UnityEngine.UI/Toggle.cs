// Stands in for UnityEngine.UI.Toggle: an on/off control.
namespace UnityEngine.UI
{
	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}
}

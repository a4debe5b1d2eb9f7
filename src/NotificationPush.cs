using System;
using UnityEngine;

public class NotificationPush : MonoBehaviour
{
	public string message = "Your next level is waiting!";

	public int hoursUntilReminder = 24;

	public DateTime scheduledTime;

	/// <summary>
	/// Schedules the reminder hoursUntilReminder from now; a later call moves it.
	/// </summary>
	public void ScheduleNotifications()
	{
		scheduledTime = DateTime.Now.AddHours(hoursUntilReminder);
		Debug.Log("NotificationPush: \"" + message + "\" scheduled for " + scheduledTime);
	}
}

/*
 * Observer callback; its pooled message is cleared after delivery ends.
 */
namespace GameLib.NotificationCenter
{
	public delegate void NotificationCallback(NotificationMessage message);
}

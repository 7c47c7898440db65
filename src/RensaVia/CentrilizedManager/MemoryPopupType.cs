/*
 * Popup memory modes, with Cached as 0 and Disposable as 1.
 */
namespace RensaVia.CentrilizedManager;

public enum MemoryPopupType
{
	Cached,
	Disposable
}

/*
 * Error categories as an enum, numbered implicitly from InternalError as 0 through
 * LinkshareExpired as 25, in declaration order.
 */
namespace evdelin;

public enum ErrorCode
{
	/// <summary>
	/// Being 0, InternalError is what a default ErrorCode holds.
	/// </summary>
	InternalError,
	PlatformError,
	ConstraintViolation,
	OperationCancelled,
	NotImplemented,
	ConnectionFailure,
	Timeout,
	QuotaExceeded,
	Unauthorized,
	DataReaderSizeExceeded,
	NameConflict,
	MissingPermissions,
	ActionOverwritten,
	UnsynchronizedLocalState,
	UntrustedEntry,
	JournalBusy,
	NodeChanged,
	UnreachableAncestor,
	ServiceTemporarilyUnavailable,
	ClockSkew,
	MissingThumbnail,
	ChecksumMismatch,
	LostJournalAccess,
	DeviceNotRegistered,
	DeviceAlreadyRegistered,
	LinkshareExpired
}

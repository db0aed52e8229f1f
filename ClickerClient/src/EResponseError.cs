/// <summary>
/// Response result codes with explicit integers, where 0 means success.
/// </summary>
public enum EResponseError {
	success = 0,
	response_error = 1,
	access_denied = 2,
	unknown = 3,
	login_error_incorrect_sign = 10,
}

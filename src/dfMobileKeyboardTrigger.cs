/*
 * Lists when the mobile keyboard shows: manually, on focus or on click.
 */
#define DF_MOBILE_INPUT

public enum dfMobileKeyboardTrigger 
{
	Manual,
	ShowOnFocus,
	ShowOnClick
}

// The native types that Module's extern declarations take by pointer. Nothing here reads their
// fields, so they stay empty.
struct _OSVERSIONINFOA { }
struct _GUID { }
struct IUnknown { }
struct HWND__ { }

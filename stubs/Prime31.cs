// Stand-in: the plug-in vendor's namespace, which MenuPage names in a using; no member of it is called.
namespace Prime31 { }

// Stand-in for the Android framework's android.content.Context: there is no device here.
package android.content;

public class Context {
}

// Stand-in for android.content.Context: only the type is used.
package android.content;

public abstract class Context {
}

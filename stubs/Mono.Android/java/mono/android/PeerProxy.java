// Stand-in for .NET for Android's Mono.Android: the Java peer of a C# object that implements Java interfaces.
package mono.android;

import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

final class PeerProxy implements InvocationHandler {
    private final long peer;

    private PeerProxy(long peer) {
        this.peer = peer;
    }

    /** A proxy for the C# object numbered peer, implementing the interfaces named, comma separated. */
    static Object create(long peer, String interfaces) throws ClassNotFoundException {
        String[] names = interfaces.isEmpty() ? new String[0] : interfaces.split(",");
        Class<?>[] types = new Class<?>[names.length];
        for (int i = 0; i < names.length; i++) {
            types[i] = Class.forName(names[i]);
        }
        return Proxy.newProxyInstance(PeerProxy.class.getClassLoader(), types, new PeerProxy(peer));
    }

    @Override
    public Object invoke(Object proxy, Method method, Object[] args) {
        dispatch(peer, method.getName(), args == null ? new Object[0] : args);
        return null;
    }

    /** Registered by the C# side: runs the C# method through the connector of its [Register]. */
    private static native void dispatch(long peer, String method, Object[] args);
}

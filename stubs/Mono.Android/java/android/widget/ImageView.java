// Stand-in for the Android framework's android.widget.ImageView: there is no screen, so it keeps what it shows.
package android.widget;

import android.content.Context;
import android.graphics.Bitmap;

public class ImageView {
    private int resource;
    private Bitmap bitmap;

    public ImageView(Context context) {
    }

    public void setImageResource(int resId) {
        resource = resId;
        bitmap = null;
    }

    public void setImageBitmap(Bitmap bm) {
        bitmap = bm;
        resource = 0;
    }

    /** There is no UI thread here: the action runs at once. */
    public boolean post(Runnable action) {
        action.run();
        return true;
    }

    public int getImageResource() {
        return resource;
    }

    public int getBitmapWidth() {
        return bitmap == null ? 0 : bitmap.getWidth();
    }

    public int getBitmapHeight() {
        return bitmap == null ? 0 : bitmap.getHeight();
    }
}

// Stand-in for the Android framework's android.graphics.BitmapFactory: decodes with javax.imageio.
package android.graphics;

import java.awt.image.BufferedImage;
import java.io.IOException;
import java.io.InputStream;
import javax.imageio.ImageIO;

public final class BitmapFactory {
    private BitmapFactory() {
    }

    /** Returns null where the stream holds no image, as Android does. */
    public static Bitmap decodeStream(InputStream is) {
        try {
            BufferedImage image = ImageIO.read(is);
            return image == null ? null : new Bitmap(image);
        } catch (IOException e) {
            return null;
        }
    }
}

package com.elnonix.images;

import android.content.Context;
import android.graphics.Bitmap;
import android.graphics.BitmapFactory;
import android.widget.ImageView;
import java.io.IOException;
import java.io.InputStream;
import java.net.URL;

/** Shows the placeholder at once, then fetches and decodes the image off the calling thread. */
public class DefaultImageLoader implements ImageLoader {
    private final Context context;

    public DefaultImageLoader(Context context) {
        this.context = context;
    }

    @Override
    public void load(Context context, ImageView imageView, ImageRequestOptions options) {
        if (options.getPlaceHolder() != 0) {
            imageView.setImageResource(options.getPlaceHolder());
        }
        new Thread(() -> {
            Bitmap bitmap = fetch(options.getUrl());
            imageView.post(() -> {
                if (bitmap != null) {
                    imageView.setImageBitmap(bitmap);
                }
                ImageLoadedCallback callback = options.getCallback();
                if (callback != null) {
                    callback.onImageLoaded(bitmap != null);
                }
            });
        }).start();
    }

    /** The decoded image, or null where the URL can't be read or holds no image. */
    private static Bitmap fetch(String url) {
        try (InputStream in = new URL(url).openStream()) {
            return BitmapFactory.decodeStream(in);
        } catch (IOException e) {
            return null;
        }
    }
}

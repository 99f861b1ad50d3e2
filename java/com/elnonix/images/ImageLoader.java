package com.elnonix.images;

import android.content.Context;
import android.widget.ImageView;

public interface ImageLoader {
    void load(Context context, ImageView imageView, ImageRequestOptions options);

    interface ImageLoadedCallback {
        void onImageLoaded(boolean success);
    }
}

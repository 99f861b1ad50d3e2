package com.elnonix.images;

public final class ImageRequestOptions {
    private final String url;
    private final int placeHolder;
    private final ImageLoader.ImageLoadedCallback callback;

    private ImageRequestOptions(Builder builder) {
        url = builder.url;
        placeHolder = builder.placeHolder;
        callback = builder.callback;
    }

    public static Builder newBuilder(String url) {
        return new Builder(url);
    }

    public String getUrl() {
        return url;
    }

    /** The resource shown until the image is, or 0 for none. */
    public int getPlaceHolder() {
        return placeHolder;
    }

    public ImageLoader.ImageLoadedCallback getCallback() {
        return callback;
    }

    public static final class Builder {
        private final String url;
        private int placeHolder;
        private ImageLoader.ImageLoadedCallback callback;

        private Builder(String url) {
            this.url = url;
        }

        public Builder setPlaceHolder(int placeHolder) {
            this.placeHolder = placeHolder;
            return this;
        }

        public Builder setImageLoadedCallback(ImageLoader.ImageLoadedCallback callback) {
            this.callback = callback;
            return this;
        }

        public ImageRequestOptions build() {
            return new ImageRequestOptions(this);
        }
    }
}

// Stand-in for the instrument's native vision driver (not the real driver): the H.264 frame decoder.
// It decodes through Debian's libavcodec and writes each picture as 32-bit BGRA (bytes B, G, R, A=255),
// top row first, rows packed without padding: the pixel layout of the top-down 32-bit BMP that
// BrasatecVision.CreateBitmapStream wraps around the buffer.
//
// DecodeFrame returns the number of bytes written (width * height * 4 of the picture), 0 when no
// picture came out. A buffer may hold one or several complete NAL units or frames; the output holds
// the last picture. The status it reports (DecodeFrame's out parameter):
//   0 a picture was decoded into the output buffer
//   1 no picture: the input was empty or held no picture libavcodec could decode (parameter sets
//     only, a frame whose parameter sets are missing, data that is not H.264)
//   2 the decoder is not initialised (InitDecoder not called)
//   3 the picture is larger than the InitDecoder size or the output buffer
//   4 the picture is not 8-bit YUV 4:2:0
#include "BrimetoBrasatecVision.h"

extern "C" {
#include <libavcodec/avcodec.h>
#include <libavutil/log.h>
}

enum DecodeStatus { DS_Picture, DS_NoPicture, DS_NotInitialised, DS_PictureTooLarge, DS_UnsupportedFormat };

static uint8_t clampByte(double v) { return v <= 0 ? 0 : v >= 255 ? 255 : (uint8_t)(v + 0.5); }

struct H264Decoder : IFrameDecoder {
  AVCodecContext* context = nullptr;
  AVFrame* frame = nullptr;
  AVPacket* packet = nullptr;
  int maxWidth = 0, maxHeight = 0;
  ~H264Decoder() override { closeDecoder(); }

  void initDecoder(int width, int height) override {
    closeDecoder();
    const AVCodec* codec = avcodec_find_decoder(AV_CODEC_ID_H264);
    context = codec ? avcodec_alloc_context3(codec) : nullptr;
    if (context) context->flags |= AV_CODEC_FLAG_LOW_DELAY;   // a picture comes out of the call that brings it
    if (!context || avcodec_open2(context, codec, nullptr) < 0) { closeDecoder(); fail(ApplicationError, "libavcodec cannot open an H.264 decoder."); }
    frame = av_frame_alloc();
    packet = av_packet_alloc();
    maxWidth = width;
    maxHeight = height;
  }

  void closeDecoder() { avcodec_free_context(&context); av_frame_free(&frame); av_packet_free(&packet); }

  uint32_t decodeFrame(ArrayAndSizeBundle input, ArrayAndSizeBundle output, int* status) override {
    int result = context ? DS_NoPicture : DS_NotInitialised;
    uint32_t written = 0;
    if (context && input.size > 0) {
      // The parser splits the input into frames and may read AV_INPUT_BUFFER_PADDING_SIZE bytes past
      // its end, so it gets a zero-padded copy. It is new for each call, as each input is complete.
      std::vector<uint8_t> data(static_cast<uint8_t*>(input.array), static_cast<uint8_t*>(input.array) + input.size);
      data.resize(input.size + AV_INPUT_BUFFER_PADDING_SIZE);
      AVCodecParserContext* parser = av_parser_init(AV_CODEC_ID_H264);
      const uint8_t* in = data.data();
      int left = (int)input.size;
      for (;;) {
        bool flushing = left == 0;   // with no input left, the parser hands out the frame it still holds
        int used = av_parser_parse2(parser, context, &packet->data, &packet->size, in, left, AV_NOPTS_VALUE, AV_NOPTS_VALUE, 0);
        in += used;
        left -= used;
        if (packet->size == 0) { if (flushing) break; continue; }
        avcodec_send_packet(context, packet);   // its error for data without a picture leaves status 1
        while (avcodec_receive_frame(context, frame) == 0) { result = convert(output, written); av_frame_unref(frame); }
      }
      av_parser_close(parser);
    }
    if (status) *status = result;
    return result == DS_Picture ? written : 0;
  }

  // YUV to BGRA by the picture's matrix (BT.709, else BT.601) and range (limited 16..235, or full).
  int convert(ArrayAndSizeBundle output, uint32_t& written) const {
    if (frame->format != AV_PIX_FMT_YUV420P && frame->format != AV_PIX_FMT_YUVJ420P) return DS_UnsupportedFormat;
    uint64_t bytes = uint64_t(frame->width) * frame->height * 4;
    if (frame->width > maxWidth || frame->height > maxHeight || bytes > output.size) return DS_PictureTooLarge;
    bool full = frame->format == AV_PIX_FMT_YUVJ420P || frame->color_range == AVCOL_RANGE_JPEG;
    bool bt709 = frame->colorspace == AVCOL_SPC_BT709;
    double kr = bt709 ? 0.2126 : 0.299, kb = bt709 ? 0.0722 : 0.114, kg = 1 - kr - kb;
    double y0 = full ? 0 : 16, ys = full ? 1 : 255.0 / 219, cs = full ? 1 : 255.0 / 224;
    uint8_t* out = static_cast<uint8_t*>(output.array);
    for (int y = 0; y < frame->height; ++y) {
      const uint8_t* Y = frame->data[0] + y * frame->linesize[0];
      const uint8_t* U = frame->data[1] + (y / 2) * frame->linesize[1];
      const uint8_t* V = frame->data[2] + (y / 2) * frame->linesize[2];
      for (int x = 0; x < frame->width; ++x, out += 4) {
        double l = (Y[x] - y0) * ys, u = (U[x / 2] - 128) * cs, v = (V[x / 2] - 128) * cs;
        out[0] = clampByte(l + 2 * (1 - kb) * u);
        out[1] = clampByte(l - (2 * kb * (1 - kb) * u + 2 * kr * (1 - kr) * v) / kg);
        out[2] = clampByte(l + 2 * (1 - kr) * v);
        out[3] = 255;
      }
    }
    written = (uint32_t)bytes;
    return DS_Picture;
  }
};

IFrameDecoder* createFrameDecoder(int type) {
  av_log_set_level(AV_LOG_QUIET);   // decoding errors reach the caller as the decode status
  return type == FDT_H264 ? new H264Decoder : nullptr;
}

EXPORT void CSharp_delete_IFrameDecoderProxy(void* self) { delete static_cast<IFrameDecoder*>(self); }
EXPORT void CSharp_IFrameDecoderProxy_InitDecoder(void* self, int width, int height) {
  guarded([&] { obj<IFrameDecoder>(self).initDecoder(width, height); });
}
EXPORT uint32_t CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_0(void* self, ArrayAndSizeBundle input, ArrayAndSizeBundle output) {
  return guarded(0u, [&] { return obj<IFrameDecoder>(self).decodeFrame(input, output, nullptr); });
}
EXPORT uint32_t CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_1(void* self, ArrayAndSizeBundle input, ArrayAndSizeBundle output, int* status) {
  return guarded(0u, [&] { return obj<IFrameDecoder>(self).decodeFrame(input, output, status); });
}

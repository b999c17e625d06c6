using System;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    // The samples in Data/ were made once with Debian's ffmpeg 5.1 (libx264, constrained baseline, no
    // B-frames, x264's SEI removed by filter_units):
    // colours-32x16.h264, 3 frames (IDR, P, P), left half 0xE0A020, right half 0x2060C0:
    //   ffmpeg -f lavfi -i "color=c=0xE0A020:s=16x16:r=10:d=0.3[a];color=c=0x2060C0:s=16x16:r=10:d=0.3[b];[a][b]hstack" -c:v libx264 -profile:v baseline -bf 0 -qp 10 -pix_fmt yuv420p -bsf:v filter_units=remove_types=6 -f h264 colours-32x16.h264
    // colours-1280x832.h264, 1 frame, top half 0x40C040, bottom half 0xC03060:
    //   ffmpeg -f lavfi -i "color=c=0x40C040:s=1280x416:r=10:d=0.1[a];color=c=0xC03060:s=1280x416:r=10:d=0.1[b];[a][b]vstack" -c:v libx264 -profile:v baseline -bf 0 -qp 10 -pix_fmt yuv420p -bsf:v filter_units=remove_types=6 -f h264 colours-1280x832.h264
    public class DecoderTests
    {
        private static byte[] Sample(string name)
        {
            return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Data", name));
        }

        // Checks the header of a top-down 32-bit BMP of width x height and returns its pixel bytes (B, G, R, A).
        private static byte[] BmpPixels(Stream bmp, int width, int height)
        {
            var bytes = ((MemoryStream)bmp).ToArray();
            int size = 54 + width * height * 4;
            Assert.Equal(size, bytes.Length);
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bytes, 0, 2));
            Assert.Equal(size, BitConverter.ToInt32(bytes, 2));
            Assert.Equal(54, BitConverter.ToInt32(bytes, 10));
            Assert.Equal(width, BitConverter.ToInt32(bytes, 18));
            Assert.Equal(-height, BitConverter.ToInt32(bytes, 22));
            Assert.Equal(32, BitConverter.ToInt16(bytes, 28));
            Assert.Equal(0, BitConverter.ToInt32(bytes, 30));
            return bytes.Skip(54).ToArray();
        }

        // The pixel (x, y) is the RGB colour within the rounding of YUV 4:2:0.
        private static void AssertColour(int rgb, byte[] pixels, int width, int x, int y)
        {
            int i = (y * width + x) * 4;
            Assert.InRange(pixels[i + 2], (rgb >> 16 & 255) - 6, (rgb >> 16 & 255) + 6);
            Assert.InRange(pixels[i + 1], (rgb >> 8 & 255) - 6, (rgb >> 8 & 255) + 6);
            Assert.InRange(pixels[i], (rgb & 255) - 6, (rgb & 255) + 6);
            Assert.Equal(255, pixels[i + 3]);
        }

        [Fact]
        public void DecodesH264FramesIntoBitmaps()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var sample = Sample("colours-32x16.h264");

            var pixels = BmpPixels(vision.DecodeH264Frame(sample, 32, 16), 32, 16);
            AssertColour(0xE0A020, pixels, 32, 3, 2);
            AssertColour(0x2060C0, pixels, 32, 28, 13);

            var again = vision.DecodeH264Frame(sample, 32, 16, out int status);
            Assert.Equal(0, status);
            Assert.Equal(pixels, BmpPixels(again, 32, 16));
        }

        [Fact]
        public void NoPictureGivesNull()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var sample = Sample("colours-32x16.h264");
            // Up to the first IDR slice (start code 00 00 01, NAL type 5): the parameter sets only.
            int idr = Enumerable.Range(0, sample.Length - 3).First(i => sample[i] == 0 && sample[i + 1] == 0 && sample[i + 2] == 1 && (sample[i + 3] & 0x1F) == 5);

            Assert.Null(vision.DecodeH264Frame(new byte[0], 32, 16, out int status));
            Assert.Equal(1, status);
            Assert.Null(vision.DecodeH264Frame(sample.Take(idr).ToArray(), 32, 16, out status));
            Assert.Equal(1, status);
            Assert.Null(vision.DecodeH264Frame(sample.Take(idr).ToArray(), 32, 16));
        }

        [Fact]
        public void FrameLargerThanTheFirstBufferGrowsIt()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));

            var bmp = vision.DecodeH264Frame(Sample("colours-1280x832.h264"), 1280, 832, out int status);
            Assert.Equal(0, status);
            var pixels = BmpPixels(bmp, 1280, 832);
            AssertColour(0x40C040, pixels, 1280, 0, 0);
            AssertColour(0xC03060, pixels, 1280, 1279, 831);
        }
    }
}

using Lorrerio.DeviceInfo;
using Xunit;

namespace Collector.Tests
{
    public class DeviceDetectionTests
    {
        [Fact]
        public void On_a_pc_the_device_is_the_pc_with_a_serial_from_the_machine()
        {
            Device device = DeviceFactory.Create();

            Assert.Equal(DeviceType.PC, device.Type);
            Assert.True(device.ShouldUse());
            Assert.NotEqual(string.Empty, device.SerialNumber());
            Assert.Equal(device.SerialNumber(), DeviceFactory.Create().SerialNumber());
            Assert.Equal(-1, device.Battery.Value());
            device.Scanner.Initialize();
            device.Scanner.Enable();
            Assert.False(device.Scanner.IsEnabled);
        }
    }
}

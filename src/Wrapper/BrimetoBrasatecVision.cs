namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
/// <exclude/>
public class BrimetoBrasatecVision {
}

}

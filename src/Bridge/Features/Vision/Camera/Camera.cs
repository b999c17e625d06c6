using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using System;
using System.Linq;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
  /// <summary>
  /// The camera class.
  /// </summary>
  internal class Camera : ICamera, IProxyObjectHolder<ICameraProxy>
  {
    #region fields

    /// <summary>
    /// The parent sensor.
    /// </summary>
    private readonly ProxySensor _proxySensor;

    #endregion fields

    /// <summary>
    /// Initializes a new instance of the <see cref="Camera"/> class.
    /// </summary>
    /// <param name="proxySensor">The parent sensor.</param>
    /// <param name="proxy">The camera proxy.</param>
    public Camera(ProxySensor proxySensor, ICameraProxy proxy)
    {
      _proxySensor = proxySensor;
      ProxyObject = proxy;
      // Parameter starts as an empty list, never null, until a caller assigns it.
      Parameter = new List<ICaptureParameter>();
    }

    /// <summary>
    /// This maps each public capture parameter type to its native counterpart, one entry per type.
    /// </summary>
    internal class CaptureParameterTypeMap : MappingTable<CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>
    {

      /// <inheritdoc/>
      protected override void Fill()
      {
        Add(CaptureParameterType.ImageFormat,               CaptureParameterTypeProxy.CPT_ImageFormat);
        Add(CaptureParameterType.Brightness,                CaptureParameterTypeProxy.CPT_Brightness);
        Add(CaptureParameterType.Frame,                     CaptureParameterTypeProxy.CPT_Frame);
        Add(CaptureParameterType.FrameRateMaximum,          CaptureParameterTypeProxy.CPT_FrameRateMaximum);
        Add(CaptureParameterType.PanoramaOverlap,           CaptureParameterTypeProxy.CPT_PanoramaOverlap);
        Add(CaptureParameterType.ImageResolution,           CaptureParameterTypeProxy.CPT_ImageResolution);
        Add(CaptureParameterType.OpticalZoom,               CaptureParameterTypeProxy.CPT_OpticalZoom);
        Add(CaptureParameterType.Sharpness,                 CaptureParameterTypeProxy.CPT_Sharpness);
        Add(CaptureParameterType.VideoDigitalZoom,          CaptureParameterTypeProxy.CPT_VideoDigitalZoom);
        Add(CaptureParameterType.VideoResolution,           CaptureParameterTypeProxy.CPT_VideoResolution);
        Add(CaptureParameterType.WhiteBalance,              CaptureParameterTypeProxy.CPT_WhiteBalance);
        Add(CaptureParameterType.VideoQuality,              CaptureParameterTypeProxy.CPT_VideoQuality);
        Add(CaptureParameterType.BrightnessReferenceWindow, CaptureParameterTypeProxy.CPT_BrightnessReferenceWindow);
        Add(CaptureParameterType.PanoramaExposureMode,      CaptureParameterTypeProxy.CPT_PanoramaExposureMode);
        Add(CaptureParameterType.PanoramaResolution,        CaptureParameterTypeProxy.CPT_PanoramaResolution);
        Add(CaptureParameterType.DynamicRange,              CaptureParameterTypeProxy.CPT_DynamicRange);
      }
    }

    /// <summary>
    /// The mapping table for the imaging property types.
    /// </summary>
    private class ImagingPropertyTypeMap : MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>
    {
      /// <inheritdoc/>
      protected override void Fill()
      {
        Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
        Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
        Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
        Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
        Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
        Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
        Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
        Add(ImagingPropertyType.CameraRelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
        Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
      }
    }

    /// <summary>
    /// Returns the camera information.
    /// </summary>
    /// <value>
    /// The camera information.
    /// </value>
    public CameraInformation CameraInfo
    {
      get
      {
        // The native camera information value is mapped back to its public key through the shared
        // camera information table.
        return Brimeto.ContractsProxy.Bridge.MappingTable<BrasatecVision.CameraInformationMap, CameraInformation, CameraInformationProxy>.Map
                         .MapValueToKey(this.ProxyObject.getCameraInfo());
      }
    }

    /// <summary>
    /// Determines whether the create camera instance has a property with the specified type.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    ///   <c>true</c> if the create camera instance has a property with the specified type; otherwise, <c>false</c>. 
    /// </returns>
    public bool HasProperty(ImagingPropertyType type)
    {
      // Types with no entry in the map return false without calling the proxy.
      return ImagingPropertyTypeMap.Map.HasValueForKey(type) &&
              this.ProxyObject.hasProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
    }

    /// <summary>
    /// Determines whether the create camera instance has a property with the specified type.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    ///   <c>true</c> if the create camera instance has a property with the specified type; otherwise, <c>false</c>. 
    /// </returns>
    public bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
        where TCameraImageProperty : class, IImagingProperty
    {
      return ImagingPropertyTypeMap.Map.HasValueForKey(type) &&
              this.ProxyObject.hasProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
    }

    /// <summary>
    /// Gets the specified camera property.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    /// The requested camera property or null if no camera property of given type is available in this instance.
    /// </returns>
    public IImagingProperty GetProperty(ImagingPropertyType type)
    {
      // Types with no entry in the map return null without calling the proxy.
      if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
      {
        return null;
      }

      var imagingPropertyProxy = this.ProxyObject.getProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
      // The switch uses the type the proxy reports, not the requested one. Only camera ID and
      // orientation get a wrapper; every other mapped type returns null even when the camera has
      // it.
      switch (imagingPropertyProxy.getImagingPropertyType())
      {
        case ImagingPropertyTypeProxy.IPT_CameraID:
          return new CameraImagePropertyCameraId(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy));
        case ImagingPropertyTypeProxy.IPT_Orientation:
          return new CameraImagePropertyOrientation(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy));
        default:
          return null;
      }
    }

    /// <summary>
    /// Gets the specified camera property.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    /// The requested camera property or null if no camera property of given type is available in this instance.
    /// </returns>
    public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
        where TImagingProperty : class, IImagingProperty
    {
      if (!ImagingPropertyTypeMap.Map.HasValueForKey(type))
      {
        return null;
      }

      var imagingPropertyProxy = this.ProxyObject.getProperty(ImagingPropertyTypeMap.Map.MapKeyToValue(type));
      switch (imagingPropertyProxy.getImagingPropertyType())
      {
        case ImagingPropertyTypeProxy.IPT_CameraID:
          // The as cast gives null when the wrapper does not match TImagingProperty, so a
          // mismatched request yields null rather than throwing.
          return new CameraImagePropertyCameraId(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy)) as TImagingProperty;
        case ImagingPropertyTypeProxy.IPT_Orientation:
          return new CameraImagePropertyOrientation(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy)) as TImagingProperty;
        default:
          return null;
      }
    }

    /// <summary>
    /// Determines whether a feature is available.
    /// </summary>
    /// <param name="type">The feature type.</param>
    /// <returns>
    /// A value indicating whether <see cref="ICameraFeature"/> of the given type is available.
    /// </returns>
    public bool HasFeature(CameraFeatureType type)
    {
      // The connection check comes before any proxy call. IsSupported, CreateCaptureParameter and
      // ListSupportedCaptureParameterTypes all go through here, so they also throw while the
      // sensor is not connected.
      if (_proxySensor.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      return this.ProxyObject.hasFeature(FeatureTypeMap.Map.MapKeyToValue(type));
    }

    /// <summary>
    /// Determines whether a feature is available.
    /// </summary>
    /// <param name="type">The feature type.</param>
    /// <returns>
    /// A value indicating whether <see cref="ICameraFeature"/> of the given type is available.
    /// </returns>
    public bool HasFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
        where TCameraFeature : class, ICameraFeature
    {
      // The generic overload goes through the non-generic one so the connection check lives in one
      // place.
      return this.HasFeature((CameraFeatureType)type);
    }

    /// <summary>
    /// Gets a feature object of specified type.
    /// </summary>
    /// <param name="type">The feature type.</param>
    /// <returns>
    /// The camera feature of specified type are available or null otherwise.
    /// </returns>
    public ICameraFeature GetFeature(CameraFeatureType type)
    {
      // This repeats the connection check from HasFeature so a direct GetFeature call also fails
      // before it reads the cache or the proxy.
      if (_proxySensor.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      // The cache check and the wrapper creation share one lock, so two threads asking for the
      // same feature type at once both get the same wrapper instead of two separate ones.
      lock (this._cameraFeatures)
      {
        var query = this._cameraFeatures.Where(x => x.FeatureType == type);

        if (query.Any())
        {
          return query.First();
        }

        var proxyCameraFeature = this.ProxyObject.getFeature(FeatureTypeMap.Map.MapKeyToValue(type));
        ICameraFeature cameraFeature = null;

        // Nothing is cached when the proxy has no such feature, so a later call asks the proxy
        // again and can pick the feature up if it appears.
        if (proxyCameraFeature == null)
        {
          return null;
        }

        if (type == CameraFeatureType.Video)
        {
          // Video, panorama and focus wrappers receive the parent sensor; the image wrapper gets
          // only its native proxy.
          cameraFeature = new CameraFeatureVideo(_proxySensor, ICameraFeatureProxy.getCameraFeatureVideo(proxyCameraFeature));
        }
        else if (type == CameraFeatureType.Image)
        {
          cameraFeature = new CameraFeatureImage(ICameraFeatureProxy.getCameraFeatureImage(proxyCameraFeature));
        }
        else if (type == CameraFeatureType.Panoramic)
        {
          cameraFeature = new CameraFeaturePanorama(_proxySensor, ICameraFeatureProxy.getCameraFeaturePanorama(proxyCameraFeature));
        }
        else if (type == CameraFeatureType.Focus)
        {
          cameraFeature = new CameraFeatureFocus(_proxySensor, ICameraFeatureProxy.getCameraFeatureFocus(proxyCameraFeature));
        }

        // Later calls for this type return this cached instance from the lookup above and do not
        // ask the proxy again.
        this._cameraFeatures.Add(cameraFeature);

        return cameraFeature;
      }
    }

    /// <summary>
    /// Gets a feature object of specified type.
    /// </summary>
    /// <param name="type">The feature type.</param>
    /// <returns>
    /// The camera feature of specified type are available or null otherwise.
    /// </returns>
    public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
        where TCameraFeature : class, ICameraFeature
    {
      // A null result casts to null. A wrapper that is not TCameraFeature throws
      // InvalidCastException.
      return (TCameraFeature)this.GetFeature((CameraFeatureType)type);
    }

    /// <summary>
    /// Determines whether given capture parameter type is supported by camera.
    /// </summary>
    /// <param name="captureParameterType">Type of the capture parameter.</param>
    /// <returns>
    /// A value indicating whether the given capture type is supported.
    /// </returns>
    public bool IsSupported(CaptureParameterType captureParameterType)
    {
      var type = typeof(Brimeto.Brasatec.Interfaces.Vision.Camera.CameraFeatureType);
      // Every public field of CameraFeatureType is read as a static value and cast to
      // CameraFeatureType. Field order sets the order in which features are asked, and the first
      // feature that supports the type wins.
      foreach (var fieldInfo in type.GetFields())
      {
        var featureType = (CameraFeatureType)fieldInfo.GetValue(null);
        if (this.HasFeature(featureType))
        {
          var cameraFeature = this.GetFeature(featureType);
          if (cameraFeature.IsSupported(captureParameterType))
          {
            return true;
          }
        }
      }

      // The result is false when no available feature supports the type, including when none is
      // available.
      return false;
    }

    /// <summary>
    /// Creates a capture parameter with the specified capture parameter type.
    /// </summary>
    /// <param name="captureParameterType">Type of the capture parameter.</param>
    /// <returns>
    /// A capture parameter object.
    /// </returns>
    /// <exception cref="System.NotSupportedException">Thrown when <paramref name="captureParameterType"/> is not supported by the <see cref="ICamera"/> adapter.</exception>
    public ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
    {
      var type = typeof(Brimeto.Brasatec.Interfaces.Vision.Camera.CameraFeatureType);
      // Field order matters here too. When several features support the same type, the parameter
      // is created by whichever feature comes first.
      foreach (var fieldInfo in type.GetFields())
      {
        var featureType = (CameraFeatureType)fieldInfo.GetValue(null);
        if (this.HasFeature(featureType))
        {
          var cameraFeature = this.GetFeature(featureType);
          if (cameraFeature.IsSupported(captureParameterType))
          {
            return cameraFeature.CreateCaptureParameter(captureParameterType);
          }
        }
      }
      // This is also reached when the camera has no features at all, because the loop then finds
      // nothing to ask.
      throw new NotSupportedException(string.Format("The capture parameter type {0} is not supported.",
                                          captureParameterType));
    }

    /// <summary>
    /// Gets all supported capture parameter types.
    /// </summary>
    /// <returns>
    /// A list of supported capture parameter types.
    /// </returns>
    public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
    {
      var supportedCaptureParameterTypes = new List<CaptureParameterType>();

      var type = typeof(Brimeto.Brasatec.Interfaces.Vision.Camera.CameraFeatureType);
      foreach (var fieldInfo in type.GetFields())
      {
        var featureType = (CameraFeatureType)fieldInfo.GetValue(null);
        if (this.HasFeature(featureType))
        {
          var cameraFeature = this.GetFeature(featureType);
          foreach (var param in cameraFeature.ListSupportedCaptureParameterTypes())
          {
            // A type supported by several features is listed once, at the position where it first
            // appeared.
            if (!supportedCaptureParameterTypes.Contains(param))
            {
              supportedCaptureParameterTypes.Add(param);
            }
          }
        }
      }
      return supportedCaptureParameterTypes;
    }

    internal static Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameter SurroundWithProxyBasedCaptureParameter(ICaptureParameterProxy captureParameterProxy)
    {
      // The wrapper class is picked from the type the proxy reports. Each of the sixteen types in
      // CaptureParameterTypeMap has a branch here.
      CaptureParameterTypeProxy parameterType = captureParameterProxy.getType();
      if (CaptureParameterTypeProxy.CPT_Brightness == parameterType)
      {
        return new CaptureParameterBrightness(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_Frame == parameterType)
      {
        return new CaptureParameterFrame(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_PanoramaOverlap == parameterType)
      {
        return new CaptureParameterPanoramaOverlap(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_FrameRateMaximum == parameterType)
      {
        return new CaptureParameterFrameRateMaximum(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_OpticalZoom == parameterType)
      {
        return new CaptureParameterOpticalZoom(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_Sharpness == parameterType)
      {
        return new CaptureParameterSharpness(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_VideoDigitalZoom == parameterType)
      {
        return new CaptureParameterVideoDigitalZoom(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_VideoResolution == parameterType)
      {
        return new CaptureParameterVideoResolution(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_WhiteBalance == parameterType)
      {
        return new CaptureParameterWhiteBalance(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_VideoQuality == parameterType)
      {
        return new CaptureParameterVideoQuality(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_ImageResolution == parameterType)
      {
        return new CaptureParameterImageResolution(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_ImageFormat == parameterType)
      {
        return new CaptureParameterImageFormat(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_BrightnessReferenceWindow == parameterType)
      {
        return new CaptureParameterBrightnessReferenceWindow(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_DynamicRange == parameterType)
      {
        return new CaptureParameterDynamicRange(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_PanoramaExposureMode == parameterType)
      {
        return new CaptureParameterPanoramaExposureMode(captureParameterProxy);
      }
      else if (CaptureParameterTypeProxy.CPT_PanoramaResolution == parameterType)
      {
        return new CaptureParameterPanoramaResolution(captureParameterProxy);
      }
      else
      {
        // Any other reported type throws BrasatecException with code -1 instead of returning a partial
        // wrapper.
        throw new BrasatecException("captureParameterProxy is not supported", -1);
      }
    }

    public static ICaptureParameterVector CaptureParametersMap(IEnumerable<ICaptureParameter> parameters)
    {
        var vector = new ICaptureParameterVector();
        foreach (var parameter in parameters)
        {
            // Only parameters that hold a native proxy can be passed down. Each one's proxy object
            // goes into the vector in input order.
            var proxyObjectHolder = parameter as IProxyObjectHolder<ICaptureParameterProxy>;
            if (proxyObjectHolder != null)
            {
                vector.Add(proxyObjectHolder.ProxyObject);
            }
            else
            {
                // One foreign parameter aborts the whole mapping and the vector built so far is
                // discarded. An empty input yields an empty vector.
                throw new BrasatecException("Unknown ICaptureParameter subclass", -1);
            }
        }
        return vector;
    }


    #region ICamera members
    public IEnumerable<ICaptureParameter> Parameter { get; set; }
    #endregion ICamera members

    /// <summary>
    /// HasFeature and GetFeature use this table to translate a public feature type before calling
    /// the proxy.
    /// </summary>
    private class FeatureTypeMap : Brimeto.ContractsProxy.Bridge.MappingTable<FeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
    {
      protected override void Fill()
      {
        Add(CameraFeatureType.Focus, CameraFeatureTypeProxy.CFT_Focus);
        Add(CameraFeatureType.Panoramic, CameraFeatureTypeProxy.CFT_Panorama);
        Add(CameraFeatureType.Video, CameraFeatureTypeProxy.CFT_Video);
        Add(CameraFeatureType.Image, CameraFeatureTypeProxy.CFT_Image);
      }
    }

    public ICameraProxy ProxyObject { get; private set;  }

    public void UpdateFromProxy()
    {
    }

    /// <summary>
    /// This list is the per-camera feature cache. It is filled only under its own lock in
    /// GetFeature.
    /// </summary>
    private readonly List<ICameraFeature> _cameraFeatures = new List<ICameraFeature>();
  }
}

/*
 * Callback signatures that fill a native buffer of a given size with a video or audio sample at a
 * given time.
 */
using System;
using MediaFoundation;
using MediaFoundation.Transform;


namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;

public delegate bool VideoSampleGenerator(VideoStream stream, nint buffer, int bufferSize, Time time);
public delegate bool AudioSampleGenerator(AudioStream stream, nint buffer, int bufferSize, Time time);

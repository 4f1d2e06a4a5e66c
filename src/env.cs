/*
 * Wraps a native optimizer environment handle and exposes its functions through P/Invoke. The
 * constructor creates the native environment, registers one shared stream delegate, and attaches a
 * silent StreamPrinter to the log stream. Most instance methods take the object's monitor, pass
 * the Native handle to one native function, and hand the returned code to handle_res, which turns
 * error, termination and warning classes into Error or Warning exceptions. Strings go to native
 * code as UTF-8 byte arrays. Output strings come back in fixed max_str_len buffers and are copied
 * into the caller's StringBuilders. Dispose checks in four license features and unlinks four
 * streams before deleting the native environment.
 */
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace evnerel {
    /// <summary>
    /// Wrapper class around MSKenv_t. Contains global constants and global functions.
    /// </summary>
    public sealed class Env : IDisposable {

        /// <summary>
        /// Stays zero until MSK_XX_makeenv fills it. Dispose uses the zero test to decide whether
        /// the check-ins and unlinks run.
        /// </summary>
        IntPtr native_env = IntPtr.Zero;
        /// <summary>
        /// Indexed by (int)streamtype. These strong references are what keep each Stream alive,
        /// because the native side only receives a weak GCHandle to it.
        /// </summary>
        Stream[] strmCB;
        /// <summary>
        /// Weak handles whose IntPtr form is passed to native code as the user handle. _streamCB
        /// turns that handle back into the Stream. Each handle is freed in set_Stream when its
        /// stream is replaced or unlinked.
        /// </summary>
        GCHandle[] strmHandle;
        /// <summary>
        /// A normal (strong) handle to the single StreamCBType delegate. Holding it prevents the
        /// delegate, and with it the function pointer given to native code, from being garbage
        /// collected while streams are linked.
        /// </summary>
        GCHandle strmFuncHandle;

        /* ENV functions */
        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern /* MSKrescodee */ rescode MSK_XX_linkfunctoenvstream(/* MSKenv_t */ System.IntPtr env,
                 /* MSKstreamtypee */ streamtype whichstream,
                 /* MSKuserhandle_t */ System.IntPtr handle,
                 /* MSKstreamfunce */ StreamCBType func);

        /// <summary>
        /// Returns int rather than rescode. set_Stream ignores this result.
        /// </summary>
        [DllImport("mosekxx7_0", CharSet = CharSet.Unicode)]
        static extern int MSK_XX_unlinkfuncfromenvstream(
             /* MSKenv_t*/ IntPtr               task,
             /* MSKstreamtypee*/ streamtype       whichstream);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern /* MSKrescodee */ rescode MSK_XX_makeenv(/* MSKenv_t * */ out IntPtr env,
                                          /* char* */  [MarshalAs(UnmanagedType.LPStr)] string  usrmemlog);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern /* MSKrescodee */ rescode MSK_XX_getresponseclass(rescode      r,
                     /* MSKrescodetypee* */     out rescodetype  rc);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern /* MSKrescodee */ rescode MSK_XX_deleteenv(/* MSKenv_t * */ ref IntPtr env);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_checkoutlicense(/* MSKenv_t */ IntPtr env,
             /* MSKfeaturee */ [MarshalAs(UnmanagedType.I4)] feature feature);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_checkinlicense(/* MSKenv_t */ IntPtr env,
             /* MSKfeaturee */ [MarshalAs(UnmanagedType.I4)] feature feature);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_getbuildinfo(/* MSKchar buildstate[] */        byte[] buildstate,
             /* MSKchar builddate[]  */        byte[] builddate,
             /* MSKchar buildtool[] */        byte[] buildtool);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_echointro(/* MSKenv_t */              IntPtr env,
             /* MSKint32t */    [MarshalAs(UnmanagedType.I4)] int longver);

        
        [DllImport("mosekxx7_0", CharSet = CharSet.Unicode)]
        static extern rescode MSK_XX_getcodedesc(/* MSKrescodee */  [MarshalAs(UnmanagedType.I4)] rescode code,
             /* MSKchar */        byte [] symname,
             /* MSKchar* */       byte [] str);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_getversion(/* MSKint32t* */ out int major,
             /* MSKint32t* */ out int minor,
             /* MSKint32t* */ out int build,
             /* MSKint32t* */ out int revision);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_linkfiletoenvstream(/* MSKenv_t */    IntPtr env,
                 /* MSKstreamtypee */       [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
                 /* char */       byte [] filename,
                 /* MSKint32t */       [MarshalAs(UnmanagedType.I4)] int append);


        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_initenv(/* MSKenv_t */ IntPtr env);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putdllpath(/* MSKenv_t */   IntPtr env,
                 /* char* */           byte[] dllpath);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putlicensedebug(/* MSKenv_t */  IntPtr env,
                 /* MSKint32t */      [MarshalAs(UnmanagedType.I4)] int licdebug);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putlicensecode(/* MSKenv_t */ IntPtr env,
                 /* MSKint32t* */ int[] code
            );

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putlicensewait(/* MSKenv_t */ IntPtr env,
             /* MSKint32t */   [MarshalAs(UnmanagedType.I4)] int licwait);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putlicensepath(/* MSKenv_t */    IntPtr env,
                 /* char */            byte[] licensepath);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_putkeepdlls(/* MSKenv_t */ IntPtr env,
             /* MSKint32t */   [MarshalAs(UnmanagedType.I4)] int keepdlls);

        [DllImport("mosekxx7_0", CharSet=CharSet.Unicode)]
        static extern rescode MSK_XX_licensecleanup();

        /// <summary>
        /// Native pointer to EVNEREL enviroment structure.
        /// </summary>
        public System.IntPtr Native { get { return native_env; } }


        /// <summary>
        /// Signature of the native stream callback: the user handle registered in set_Stream, plus
        /// a pointer to a UTF-8 message.
        /// </summary>
        private unsafe delegate void StreamCBType(System.IntPtr handle, byte* msg);
        /// <summary>
        /// Recovers the Stream from the weak handle; Target is null once that Stream has been
        /// collected. It then decodes the message and forwards it to streamCB. Every exception is
        /// caught, so no managed exception unwinds into the native caller.
        /// </summary>
        private static unsafe void _streamCB(System.IntPtr handle, byte* msg)
        {
            try
            {
                Stream strm = (Stream)((GCHandle)handle).Target;
                if (strm != null)
                {
                    strm.streamCB(Utils.UTF8_to_String(msg));
                }
            }
            catch (System.Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Obtain Stream callback for a given stream.
        /// </summary>
        public Stream get_Stream(streamtype which)
        {
            // Returns null for a stream that was never set or has been unlinked. A value outside
            // the four array slots throws IndexOutOfRangeException.
            return strmCB[(int)which];
        }


        /// <summary>
        /// Set Stream callback for a given stream.
        /// </summary>
        /// <param name="which">The stream to set callback for.</param>
        /// <param name="s">A stream object that provides the callback function. Null for unlinking the funcion.</param>
        public void set_Stream(streamtype which, Stream s)
        {
            int idx = (int)which;
            // Unlinks on the native side before freeing the weak handle, so native code is never
            // left holding a handle that has already been freed. Passing null as s therefore
            // leaves the stream unlinked.
            if (strmCB[idx] != null)
            {
                MSK_XX_unlinkfuncfromenvstream(native_env, which);
                strmCB[idx] = null;
                strmHandle[idx].Free();
            }
           
            if (s != null)
            {
                strmCB[idx] = s;
                // The handle is weak because strmCB[idx] already holds the strong reference. The
                // result code of the link call is not checked.
                strmHandle[idx] = GCHandle.Alloc(s, GCHandleType.Weak);
                // Passes the same delegate instance on every call, taken from strmFuncHandle so
                // that it stays reachable.
                MSK_XX_linkfunctoenvstream(native_env, which, (IntPtr)strmHandle[idx], (StreamCBType)strmFuncHandle.Target);
            }
        }

        /// <summary>
        /// Maps a result code to its response class. ok returns, err throws Error, and both trm and
        /// wrn throw Warning, so a warning code makes the wrapper method throw after the native
        /// call has already taken effect. Any other class returns normally.
        /// </summary>
        private static
        void
        handle_res(rescode res)
        {
            rescodetype rc = rescodetype.ok;
            MSK_XX_getresponseclass(res, out rc);
            switch (rc)
            {
                case rescodetype.ok: break;
                case rescodetype.err: throw new Error(res);
                case rescodetype.trm: throw new Warning(res);
                case rescodetype.wrn: throw new Warning(res);
                default: break;
            }
        }



        /// <summary>
        /// Create a new EVNEREL environment instance. 
        /// </summary>


        public
        unsafe
        Env() 
        {
            native_env = IntPtr.Zero;
            // A null memlog argument is marshalled as a null pointer.
            rescode r = MSK_XX_makeenv(out native_env, null);
            // Throws before the stream arrays exist if the environment could not be created, so no
            // stream is ever linked to an invalid handle.
            handle_res(r);

            // Four slots, one for each stream type that Dispose unlinks.
            strmCB = new Stream[4];
            strmHandle = new GCHandle[4];
            // Must be allocated before the set_Stream call below, because set_Stream reads
            // strmFuncHandle.Target.
            strmFuncHandle = GCHandle.Alloc(new StreamCBType(_streamCB));

            strmCB[0] = null;
            strmCB[1] = null;
            strmCB[2] = null;
            strmCB[3] = null;
            // The printer is created with do_print false, so log output is received and discarded
            // until the caller installs another Stream.
            set_Stream(streamtype.log, new StreamPrinter("", false));
        }

        /// <summary>
        /// Create a new EVNEREL environment instance with a additional debug option.
        /// </summary>

        public
        unsafe
        Env(String memlog) 
        {
            native_env = IntPtr.Zero;
            // Same sequence as the default constructor, except that memlog is passed to native
            // code as an ANSI string.
            rescode r = MSK_XX_makeenv(out native_env, memlog);
            handle_res(r);
            strmFuncHandle = GCHandle.Alloc(new StreamCBType(_streamCB));
            strmCB = new Stream[4];
            strmHandle = new GCHandle[4];
            set_Stream(streamtype.log, new StreamPrinter("", false));
        }

        /// <summary>
        /// Dispose the environment. Never call this from a callback.
        /// </summary>
        unsafe
        public void
        Dispose()
        {
            // When the handle is zero, the check-ins and unlinks are skipped, but MSK_XX_deleteenv
            // below is still called.
            if (native_env != IntPtr.Zero)
            {
                // Each check-in goes through handle_res. An error or warning code therefore throws
                // out of Dispose before the later steps run.
                this.checkinlicense(feature.ptom);
                this.checkinlicense(feature.pton);
                this.checkinlicense(feature.ptox);
                this.checkinlicense(feature.pts);
                // Setting null unlinks each of the four streams and frees its weak handle.
                set_Stream(streamtype.log, null);
                set_Stream(streamtype.err, null);
                set_Stream(streamtype.msg, null);
                set_Stream(streamtype.wrn, null);
            }
            // Takes the handle by reference. Its result code is ignored.
            MSK_XX_deleteenv(ref native_env);
        }

        /// <summary>
        /// Check out feature license
        /// </summary>
        public void
        checkoutlicense(feature feature)
        {
            // Locking on this serializes native calls made through this environment from different
            // threads.
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            res = MSK_XX_checkoutlicense(envhandle_, feature);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Check in a license feature
        /// </summary>
        public void
        checkinlicense(feature feature)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            res = MSK_XX_checkinlicense(envhandle_, feature);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Obtain build information
        /// </summary>
        public
        static
        void
        getbuildinfo([MarshalAs(UnmanagedType.LPStr)] StringBuilder buildstate,
          [MarshalAs(UnmanagedType.LPStr)] StringBuilder builddate,
          [MarshalAs(UnmanagedType.LPStr)] StringBuilder buildtool)
        {
            rescode res = rescode.ok;

            byte[] buildstate_ = null;
            byte[] builddate_ = null;
            byte[] buildtool_ = null;

            // Each buffer holds Val.max_str_len (1024) bytes for the native side to write into.
            // Utils.UTF8_to_String converts the contents afterwards.
            buildstate_ = new byte[Val.max_str_len];
            builddate_ = new byte[Val.max_str_len];
            buildtool_ = new byte[Val.max_str_len];

            res = MSK_XX_getbuildinfo(buildstate_,
                             builddate_,
                             buildtool_);
            // Throws before the builders are touched, so on failure they keep whatever they held
            // before.
            handle_res(res);

            // Setting Length to 0 clears the builder, so the result replaces its contents instead
            // of being appended.
            buildstate.Length = 0;
            buildstate.Append(Utils.UTF8_to_String(buildstate_));
            builddate.Length = 0;
            builddate.Append(Utils.UTF8_to_String(builddate_));
            buildtool.Length = 0;
            buildtool.Append(Utils.UTF8_to_String(buildtool_));
        }

        /// <summary>
        /// Print MSKintro information.
        /// </summary>
        public void
        echointro(int longver)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            res = MSK_XX_echointro(envhandle_,
                          longver);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Obtains the description of the response code.
        /// </summary>
        /// <param name="code">Response code.</param>
        /// <param name="symname">Symbolic name corresponding to the code.</param>
        /// <param name="str">Obtains a description of the response code.</param>
        public
        static
        void
        getcodedesc(rescode code,
          [MarshalAs(UnmanagedType.LPStr)] StringBuilder symname,
          [MarshalAs(UnmanagedType.LPStr)] StringBuilder str)
        {
            // Static; it needs no environment, only the code to describe.
            rescode res = rescode.ok;

            byte[] symname_ = null;
            byte[] str_ = null;

            // Two fixed 1024-byte buffers receive the symbolic name and the description text.
            symname_ = new byte[Val.max_str_len];
            str_ = new byte[Val.max_str_len];

            res = MSK_XX_getcodedesc(code,
                            symname_,
                            str_);
            handle_res(res);

            // Like getbuildinfo, the builders are overwritten only after handle_res has passed.
            symname.Length = 0;
            symname.Append(Utils.UTF8_to_String(symname_));
            str.Length = 0;
            str.Append(Utils.UTF8_to_String(str_));
        }

        /// <summary>
        /// Obtains EVNEREL version
        /// </summary>
        public
        static
        void
        getversion(out int major,
                   out int minor,
                   out int build,
                   out int revision)
        {
            rescode res = rescode.ok;
            // The out parameters are filled directly by the native call.
            res = MSK_XX_getversion(out major, out minor, out build, out revision);
            handle_res(res);
        }


        /// <summary>
        /// Connect log stream handler to a file.
        /// </summary>
        public
        void
        linkfiletostream(streamtype whichstream,
               [MarshalAs(UnmanagedType.LPStr)] String filename,
               int append)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            byte[] filename_ = null;
            // A null filename stays a null array, which is marshalled as a null pointer.
            if (filename != null)
                filename_ = Utils.String_to_UTF8(filename);

            // append is passed through unchanged as a 32-bit integer.
            res  = MSK_XX_linkfiletoenvstream(envhandle_,
                                 whichstream,
                                 filename_,
                                 append);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Initializes the environment.
        /// </summary>
        public
        void
        init()
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            // Runs on the handle already created by the constructor.
            res = MSK_XX_initenv(envhandle_);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Redirect libraries from a specified path.
        /// </summary>
        public
        void
        putdllpath([MarshalAs(UnmanagedType.LPStr)] String dllpath)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            // The path is converted to UTF-8. Null is passed as a null pointer.
            byte[] dllpath_ = null;
            if (dllpath != null)
                dllpath_ = Utils.String_to_UTF8(dllpath);

            res = MSK_XX_putdllpath(envhandle_,
                           dllpath_);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Obsolete.
        /// </summary>
        public
        void
        putlicensedebug(int licdebug)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            // The value is forwarded unchanged.
            res = MSK_XX_putlicensedebug(envhandle_,
                                licdebug);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// 
        /// Define a license code consisting of the code's value and digits.
        /// </summary>
        public
        void
        putlicensecode(int[] code)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            int code_len_ = 0;
            int n_code_ = 0;
            // The length check applies only to a non-null array. A null array skips it and reaches
            // native code as a null pointer.
            if (code != null)
            {
                // The required length is Val.license_buffer_length (20). For example, an array of
                // 19 entries throws ArrayLengthException before any native call, while an array of
                // 20 or more entries is passed whole.
                code_len_ = Val.license_buffer_length;
                n_code_ = code_len_;
                if (n_code_ > code.Length) throw new ArrayLengthException("putlicensecode", "code");
            }
            res = MSK_XX_putlicensecode(envhandle_,
                               code);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Control license manager behavior.
        /// </summary>
        public
        void
        putlicensewait(int licwait)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            // The value is forwarded unchanged, and its meaning is left to the native side.
            res = MSK_XX_putlicensewait(envhandle_,
                               licwait);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Set path to the license file.
        /// </summary>
        public
        void
        putlicensepath([MarshalAs(UnmanagedType.LPStr)] String licensepath)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            byte[] licensepath_ = null;
            // Same UTF-8 conversion as putdllpath. A null path passes a null pointer.
            if (licensepath != null)
                licensepath_ = Utils.String_to_UTF8(licensepath);

            res = MSK_XX_putlicensepath(envhandle_,
                               licensepath_);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// If this function is called the EVNEREL dynamic link libraries are kept locked and not
        /// unlinked after use.
        /// </summary>
        public
        void
        putkeepdlls(int keepdlls)
        {
            Monitor.Enter(this); try {
            rescode res = rescode.ok;
            IntPtr envhandle_ = Native;
            // The flag is forwarded as a 32-bit integer.
            res = MSK_XX_putkeepdlls(envhandle_,
                            keepdlls);
            handle_res(res);
            } finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Reset license manager.
        /// </summary>
        public
        static
        void
        licensecleanup()
        {
            // Static and takes no lock, because no environment handle is involved.
            rescode res = rescode.ok;
            // Its result goes through handle_res like every other call, so an error class throws
            // Error.
            res = MSK_XX_licensecleanup();
            handle_res(res);
        }

    };

}

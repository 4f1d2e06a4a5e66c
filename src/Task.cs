namespace evnerel
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Runtime.InteropServices;
  /// <summary>
  /// Unrestricted task.
  /// </summary>
  public partial class Task : IDisposable
  {
    /// <summary>
    /// Native task handle produced by MSK_XX_maketask or MSK_XX_clonetask. Every extern below takes
    /// it as its first argument, so it must stay valid until MSK_XX_deletetask has run.
    /// </summary>
    private IntPtr native_task;
    /// <summary>
    /// Progress callback target. progressHandle and progressFuncHandle keep it, and its delegate,
    /// alive while it is registered through MSK_XX_putcallbackfunc.
    /// </summary>
    private Progress pgsCB;
    /// <summary>
    /// Managed streams that receive native output, indexed by stream type. Each entry is paired
    /// with the same index in strmHandle.
    /// </summary>
    private Stream[] strmCB;
    /// <summary>
    /// Handle returned in sch by MSK_scbegin. It must be passed to MSK_scend, and to MSK_scattach
    /// when needed, on the same native_task. Use IntPtr.Zero when no such session is open.
    /// </summary>
    private IntPtr schandle;
    /// <summary>
    /// One GCHandle per linked stream, with the same indexing as strmCB. A slot whose handle is not
    /// allocated must not be freed.
    /// </summary>
    private GCHandle[] strmHandle;
    /// <summary>
    /// Roots the single stream callback delegate shared by all linked streams. Free it only after
    /// every stream has been unlinked.
    /// </summary>
    private GCHandle strmFuncHandle;
    /// <summary>
    /// Scratch buffers for information items, typed double, int and long to match MSK_XX_getdouinf,
    /// MSK_XX_getintinf and MSK_XX_getlintinf.
    /// </summary>
    private double[] dinf_data;
    /// <summary>
    /// Integer information items, filled by the progress callback.
    /// </summary>
    private int[] iinf_data;
    /// <summary>
    /// 64-bit information items, filled by the progress callback. It is kept separate because those
    /// values do not fit in an int.
    /// </summary>
    private long[] liinf_data;
    /// <summary>
    /// Handle to the object passed as the IntPtr callback argument for progress callbacks. It is
    /// freed separately from progressFuncHandle, which roots the delegate itself.
    /// </summary>
    private GCHandle progressHandle;
    /// <summary>
    /// GCHandle fields keep managed objects alive while native code holds pointers to them. Each
    /// allocated handle must be freed exactly once with Free, or the object stays pinned or rooted.
    /// </summary>
    private GCHandle progressFuncHandle;
    /// <summary>
    /// Weak handle that refers to this Task instance, so the response callback can get back to it
    /// through an IntPtr. It is freed when the handler is removed, at the latest by Dispose.
    /// </summary>
    private GCHandle task_handle;
    /// <summary>
    /// Roots the delegate that handles exceptions raised in callbacks. It follows the same
    /// free-once rule as the other GCHandle fields.
    /// </summary>
    private GCHandle exceptioncb_fun_handle;
    /// <summary>
    /// Managed object that receives response codes through the response callback.
    /// </summary>
    private Response response_obj;
    /// <summary>
    /// This field holds the delegate that is handed to MSK_XX_putresponsefunc. Native code keeps
    /// only a function pointer, and the garbage collector can collect a delegate that nothing
    /// managed refers to. The field must therefore stay set for as long as the callback is
    /// registered.
    /// </summary>
    private ResponseCallbackType responseFuncHandle;

    /// <summary>
    /// Native stream function: the handle given at link time and a NUL-terminated UTF-8 string.
    /// </summary>
    private unsafe delegate void StreamCBType(IntPtr handle, byte* msg);
    /// <summary>
    /// Native progress function. dinf, iinf and liinf hold one entry per member of dinfitem,
    /// iinfitem and liinfitem; a nonzero return asks the optimizer to stop.
    /// </summary>
    private unsafe delegate int ProgressCBType(IntPtr task, IntPtr handle, callbackcode caller, double* dinf, int* iinf, long* liinf);
    /// <summary>
    /// Native response function: a non-ok code and its message. The code returned goes back to the
    /// native caller.
    /// </summary>
    private unsafe delegate rescode ResponseCallbackType(IntPtr handle, rescode r, byte* msg);

    /// <summary>
    /// Called from native code with the weak handle of a stream, as Env's stream function.
    /// </summary>
    private static unsafe void _streamCB(IntPtr handle, byte* msg)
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
        // Nothing may unwind into the native caller.
      }
    }

    /// <summary>
    /// Called from native code with progressHandle, a weak handle to the task. The information
    /// items are copied into the task's buffers and handed to its Progress object.
    /// </summary>
    private static unsafe int _progressCB(IntPtr task, IntPtr handle, callbackcode caller, double* dinf, int* iinf, long* liinf)
    {
      try
      {
        Task t = (Task)((GCHandle)handle).Target;
        if (t != null && t.pgsCB != null)
        {
          Marshal.Copy((IntPtr)dinf, t.dinf_data, 0, t.dinf_data.Length);
          Marshal.Copy((IntPtr)iinf, t.iinf_data, 0, t.iinf_data.Length);
          Marshal.Copy((IntPtr)liinf, t.liinf_data, 0, t.liinf_data.Length);
          return t.pgsCB.progressCB(caller, t.dinf_data, t.iinf_data, t.liinf_data);
        }
      }
      catch (System.Exception)
      {
        // Swallowed like the stream function's; the optimizer goes on.
      }
      return 0;
    }

    /// <summary>
    /// Called from native code with task_handle, a weak handle to the task. Without a handler, or
    /// when it throws, the code is returned unchanged.
    /// </summary>
    private static unsafe rescode _responseCB(IntPtr handle, rescode r, byte* msg)
    {
      try
      {
        Task t = (Task)((GCHandle)handle).Target;
        if (t != null && t.response_obj != null)
        {
          return t.response_obj.responseCB(r, Utils.UTF8_to_String(msg));
        }
      }
      catch (System.Exception)
      {
      }
      return r;
    }

    /// <summary>
    /// Create a new, empty task in the environment env.
    /// </summary>
    /// <param name="maxnumcon">Preallocation hint for the number of constraints.</param>
    /// <param name="maxnumvar">Preallocation hint for the number of variables.</param>
    public Task(Env env, int maxnumcon, int maxnumvar)
    {
      native_task = IntPtr.Zero;
      rescode r = MSK_XX_maketask(env.Native, maxnumcon, maxnumvar, out native_task);
      handle_res(r);
      init_streams();
    }

    /// <summary>
    /// Adopts a native task handle made from parent, such as an infeasible subproblem; the new
    /// Task owns it and links the streams that parent has linked.
    /// </summary>
    private Task(Task parent, IntPtr nativetask)
    {
      native_task = nativetask;
      init_streams();
      for (int i = 0; i < strmCB.Length; ++i)
      {
        if (parent.strmCB[i] != null)
        {
          set_Stream((streamtype)i, parent.strmCB[i]);
        }
      }
    }

    /// <summary>
    /// Four stream slots, indexed by (int)streamtype, and the one delegate that they share.
    /// </summary>
    private unsafe void init_streams()
    {
      strmCB = new Stream[4];
      strmHandle = new GCHandle[4];
      strmFuncHandle = GCHandle.Alloc(new StreamCBType(_streamCB));
    }

    /// <summary>
    /// Native pointer to the task structure.
    /// </summary>
    public IntPtr Native { get { return native_task; } }

    /// <summary>
    /// Maps a native result to an exception by its response class, as Env does: errors throw
    /// Error, warnings and termination codes throw Warning.
    /// </summary>
    private void handle_res(rescode res)
    {
      rescodetype rc = rescodetype.ok;
      MSK_XX_getresponseclass(res, out rc);
      switch (rc)
      {
        case rescodetype.err: throw new Error(res);
        case rescodetype.trm: throw new Warning(res);
        case rescodetype.wrn: throw new Warning(res);
        default: break;
      }
    }

    /// <summary>
    /// Dispose the task. Streams and callbacks are unlinked before their handles are freed.
    /// </summary>
    public void Dispose()
    {
      if (native_task != IntPtr.Zero)
      {
        for (int i = 0; i < strmCB.Length; ++i)
        {
          set_Stream((streamtype)i, null);
        }
        set_Progress(null);
        set_ResponseHandler(null);
        strmFuncHandle.Free();
        MSK_XX_deletetask(ref native_task);
      }
    }

    /// <summary>
    /// Set Stream callback for a given stream.
    /// </summary>
    /// <param name="whichstream">The stream to set callback for.</param>
    /// <param name="stream">A stream object that provides the callback function. Null for unlinking the function.</param>
    public void set_Stream(streamtype whichstream, Stream stream)
    {
      int idx = (int)whichstream;
      if (strmCB[idx] != null)
      {
        MSK_XX_unlinkfuncfromtaskstream(native_task, whichstream);
        strmCB[idx] = null;
        strmHandle[idx].Free();
      }

      if (stream != null)
      {
        strmCB[idx] = stream;
        strmHandle[idx] = GCHandle.Alloc(stream, GCHandleType.Weak);
        MSK_XX_linkfunctotaskstream(native_task, whichstream, (IntPtr)strmHandle[idx], (StreamCBType)strmFuncHandle.Target);
      }
    }

    /// <summary>
    /// Set the progress callback object, called during optimize. Null removes it.
    /// </summary>
    /// <param name="p">The progress object, or null.</param>
    public unsafe void set_Progress(Progress p)
    {
      if (pgsCB != null)
      {
        MSK_XX_putcallbackfunc(native_task, null, IntPtr.Zero);
        pgsCB.disconnect();
        pgsCB = null;
        progressHandle.Free();
        progressFuncHandle.Free();
      }

      if (p != null)
      {
        if (dinf_data == null)
        {
          dinf_data = new double[Enum.GetValues<dinfitem>().Length];
          iinf_data = new int[Enum.GetValues<iinfitem>().Length];
          liinf_data = new long[Enum.GetValues<liinfitem>().Length];
        }
        pgsCB = p;
        progressHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        progressFuncHandle = GCHandle.Alloc(new ProgressCBType(_progressCB));
        handle_res((rescode)MSK_XX_putcallbackfunc(native_task, (ProgressCBType)progressFuncHandle.Target, (IntPtr)progressHandle));
        p.connect(this);
      }
    }

    /// <summary>
    /// Set the response handler, which receives the non-ok codes with their message. Null removes
    /// it.
    /// </summary>
    /// <param name="r">The response object, or null.</param>
    public unsafe void set_ResponseHandler(Response r)
    {
      if (response_obj != null)
      {
        MSK_XX_putresponsefunc(native_task, null, IntPtr.Zero);
        response_obj.disconnect();
        response_obj = null;
        responseFuncHandle = null;
        task_handle.Free();
      }

      if (r != null)
      {
        response_obj = r;
        task_handle = GCHandle.Alloc(this, GCHandleType.Weak);
        responseFuncHandle = new ResponseCallbackType(_responseCB);
        handle_res(MSK_XX_putresponsefunc(native_task, responseFuncHandle, (IntPtr)task_handle));
        r.connect(this);
      }
    }

    /// <summary>
    /// Get the last error.
    /// </summary>
    /// <param name="lastrescode">Last error code.</param>
    /// <param name="maxlen">len(msg)+1</param>
    /// <param name="msglen">Returns the length of a the last error message</param>
    /// <param name="msg">An error message buffer.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getlasterror64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getlasterror64(IntPtr task,
      out rescode lastrescode,
      [MarshalAs(UnmanagedType.U8)] UInt64 maxlen,
      [MarshalAs(UnmanagedType.U8)] out UInt64 msglen,
      byte[] msg
    );

    /// <summary>
    /// The responsefunc delegate is marshalled to a native function pointer. The caller must keep
    /// that delegate reachable, for example through responseFuncHandle, until another function
    /// replaces it or the task is deleted.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putresponsefunc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putresponsefunc(IntPtr task,
      ResponseCallbackType responsefunc, IntPtr handle
    );

    /// <summary>
    /// The func delegate and the handle both outlive the call. Native code may invoke func with
    /// handle on any later output to whichstream, so both must stay rooted until the stream is
    /// unlinked.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_linkfunctotaskstream", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_linkfunctotaskstream(IntPtr task,
      streamtype whichstream, IntPtr handle, StreamCBType func
    );

    /// <summary>
    /// This also returns a plain int rather than rescode. Unlink a stream before freeing its
    /// GCHandle in strmHandle; otherwise the native side may call through a pointer to an object
    /// that is no longer kept alive.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_unlinkfuncfromtaskstream", CharSet = CharSet.Unicode)]
    private static extern int MSK_XX_unlinkfuncfromtaskstream(IntPtr task,
      streamtype whichstream
    );

    /// <summary>
    /// Unlike most entries here, this returns a raw int instead of rescode, so the result cannot be
    /// compared with rescode values without a cast. The cb delegate must stay rooted while it is
    /// registered.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putcallbackfunc", CharSet = CharSet.Unicode)]
    private static extern int MSK_XX_putcallbackfunc(IntPtr task,
      ProgressCBType cb, IntPtr handle
    );

    /// <summary>
    /// maxnumcon and maxnumvar are preallocation hints for the new task. The task pointer is
    /// returned through task, and the caller owns it until MSK_XX_deletetask.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_maketask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_maketask(IntPtr env,
      int maxnumcon, int maxnumvar,
      out IntPtr task
    );

    /// <summary>
    /// The handle is passed by ref, so the native side can overwrite the caller's copy. Read
    /// native_task back after this call and never reuse the old value.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_deletetask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_deletetask(ref IntPtr task);

    /// <summary>
    /// Does not take a task handle. It classifies a result code on its own.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getresponseclass", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getresponseclass(
      rescode r, out rescodetype rc
    );

    /// <summary>
    /// The clone is a separate native task with its own ownership, so it needs its own
    /// MSK_XX_deletetask. Callbacks and streams registered on the source are held in this object's
    /// fields, not in the clone's.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_clonetask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_clonetask(IntPtr task,
      out IntPtr clonedtask
  );


    /// <summary>
    /// Entry points from this point on come from the mosekscopt7_0 library, not mosekxx7_0. Both
    /// native libraries must therefore be loadable.
    /// </summary>
    [DllImport("mosekscopt7_0", EntryPoint = "MSK_scattach", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_scattach(IntPtr ntask,
	  IntPtr handle);
    
    /// <summary>
    /// Detaches what MSK_scattach attached to ntask. Call it before the handle is ended.
    /// </summary>
    [DllImport("mosekscopt7_0", EntryPoint = "MSK_scdetach", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_scdetach(IntPtr ntask);
	
    /// <summary>
    /// Returns void, so no result code reports failure. The handle must be the one that MSK_scbegin
    /// produced for this same ntask, and it must not be used afterwards.
    /// </summary>
    [DllImport("mosekscopt7_0", EntryPoint = "MSK_scend", CharSet = CharSet.Unicode)]
    private static extern void MSK_scend(IntPtr ntask,
	  IntPtr handle);

    /// <summary>
    /// The objective term arrays opro, oprjo, oprfo, oprgo and oprho each hold numopro entries, one
    /// per term. The constraint arrays oprc, opric, oprjc, oprfc, oprgc and oprhc each hold numoprc
    /// entries. The arrays are copied in at the call, and only sch is returned.
    /// </summary>
    [DllImport("mosekscopt7_0", EntryPoint = "MSK_scbegin", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_scbegin(IntPtr ntask,
      int numopro,
      int[] opro,
      int[] oprjo,
      double[] oprfo,
      double[] oprgo,
      double[] oprho,
      int numoprc,
      int[] oprc,
      int[] opric,
      int[] oprjc,
      double[] oprfc,
      double[] oprgc,
      double[] oprhc,
      out IntPtr sch);

    /// <summary>
    /// Requests that all data in a task be analyzed.
    /// </summary>
    /// <param name="whichstream">Index of the stream where output is written to.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_analyzeproblem", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_analyzeproblem(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream);

    /// <summary>
    /// Analyze names and related data
    /// </summary>
    /// <param name="whichstream">Index of the stream where output is written to.</param>
    /// <param name="nametype">Type of names e.g. valid in MPS or LP files.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_analyzenames", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_analyzenames(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
      [MarshalAs(UnmanagedType.I4)] nametype nametype);

    /// <summary>
    /// Requests that all data in a task be analyzed.
    /// </summary>
    /// <param name="whichstream">Index of the stream where output is written to.</param>
    /// <param name="whichsol">Selects a solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_analyzesolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_analyzesolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol);

    /// <summary>
    /// Prepare for using basis solver functions.
    /// </summary>
    /// <param name="basis">The array of basic variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_initbasissolve", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_initbasissolve(IntPtr task, int[] basis);

    /// <summary>
    /// Solve a linear equation system involving a basis matrix.
    /// </summary>
    /// <param name="numnz">Input (number of non-zeros in right-hand-side) and output (non-zeros in the solution).</param>
    /// <param name="sub">Input (indexes of non-zeros in right-hand-side) and output (indexes of non-zero elements in returned vector).</param>
    /// <param name="val">Solution to the problem.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_solvewithbasis", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_solvewithbasis(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int transp,
      ref int numnz, int[] sub, double[] val);

    /// <summary>
    /// Estimate of the 2-norm condition number of the basis.
    /// </summary>
    /// <param name="nrmbasis">An estimate of the 2-norm of the basis.</param>
    /// <param name="nrminvbasis">An estimate of the 2-norm of the inverse of the basis.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_basiscond", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_basiscond(IntPtr task,
      out double nrmbasis, out double nrminvbasis);

    /// <summary>
    /// Appends a number of constraints to the optimization task. 
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendcons", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendcons(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num);

    /// <summary>
    /// Appends a number of variables to the optimization task. 
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendvars", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendvars(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num);

    /// <summary>
    /// Removes a number of constraints to the optimization task. 
    /// </summary>
    /// <param name="num">Indexes of constraints that should be removed. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_removecons", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_removecons(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subset
  );

    /// <summary>
    /// Removes a number of variables to the optimization task. 
    /// </summary>
    /// <param name="num">Indexes of variables that should be removed. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_removevars", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_removevars(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subset
  );

    /// <summary>
    /// Removes a number of symmetric matrix variables to the optimization task. 
    /// </summary>
    /// <param name="num">Indexes of variables that should be removed. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_removebarvars", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_removebarvars(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subset
  );

    /// <summary>
    /// Removes a number of conic constraints to the optimization task. 
    /// </summary>
    /// <param name="num">Indexes of variables that should be removed. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_removecones", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_removecones(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subset
  );

    /// <summary>
    /// Appends a number of symmetric matrix variables to the optimization task. 
    /// </summary>
    /// <param name="num">Number of semidefinite variables. </param>
    /// <param name="dim">Dimensions of symmetric matrix variables that should be appended. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendbarvars", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendbarvars(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] dim);

    /// <summary>
    /// Appends a new conic constraint.
    /// </summary>
    /// <param name="conetype">Specifies the type of the cone.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendcone(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] conetype conetype,
      double conepar,
      [MarshalAs(UnmanagedType.I4)] int nummem,
      int[] submem
  );

    /// <summary>
    /// Append a new cone.
    /// </summary>
    /// <param name="conetype">Specifies the type of the cone.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendconeseq", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendconeseq(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] conetype conetype,
      double conepar,
      [MarshalAs(UnmanagedType.I4)] int nummem,
      [MarshalAs(UnmanagedType.I4)] int j);

    /// <summary>
    /// Appends a set of conic constraints to the problem. 
    /// </summary>
    /// <param name="num">Number of cones to be appended.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendconesseq", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendconesseq(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      conetype[] conetype,
      double[] conepar,
      int[] nummem,
      [MarshalAs(UnmanagedType.I4)] int j);

    /// <summary>
    /// Changes the bounds for either the constraints or the variables. 
    /// </summary>
    /// <param name="accmode">Defines whether bounds for constraints or variables are changed.</param>
    /// <param name="i">Index of the constraint or the variable for which the bound should be changed.</param>
    /// <param name="lower">If non-zero, then the lower bound is changed, otherwise the upper bound is changed.</param>
    /// <param name="finite">If non-zero, then the given bound value is finite, otherwise the value is considered (-infinity,+infinity) for lower and upper bound respectively.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_chgbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_chgbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int lower,
      [MarshalAs(UnmanagedType.I4)] int finite,
      double value
  );

    /// <summary>
    /// Get a single coefficient in A. 
    /// </summary>
    /// <param name="i">Row index of the coefficient.</param>
    /// <param name="j">Column index of the coefficient.</param> 
    /// <param name="aij">Returns the requested coefficient.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getaij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getaij(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int j,
      out double aij);

    /// <summary>
    /// Obtains the number non-zero elements in a rectangular piece of the linear constraint matrix. 
    /// </summary>
    /// <param name="firsti">Index of the first constraint (row) to be accessed.</param>
    /// <param name="lasti">Index of the last constraint (row) to be accessed plus one.</param>
    /// <param name="firstj">Index of the first variable (column) to be accessed.</param>
    /// <param name="lastj">Index of the last variable (column) to be accessed  plus one.</param>
    /// <param name="numnz">Returns the number of non-zero elements in the rectangular block of A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getapiecenumnz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getapiecenumnz(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int firsti,
      [MarshalAs(UnmanagedType.I4)] int lasti,
      [MarshalAs(UnmanagedType.I4)] int firstj,
      [MarshalAs(UnmanagedType.I4)] int lastj,
      out int numnz);

    /// <summary>
    /// Obtains the number of non-zero elements in one column of the linear constraint matrix 
    /// </summary>
    /// <param name="i">Index of column.</param>
    /// <param name="nzj">Number of non-zero elements in the j'th column of A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getacolnumnz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getacolnumnz(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i, out int nzj);

    /// <summary>
    /// Obtains one column of the linear constraint matrix.
    /// </summary>
    /// <param name="j">Index of the column.</param>
    /// <param name="nzj">Number of non-zeros in the row obtained.</param>
    /// <param name="subj">Contains the row indexes of the non-zeros obtained.</param>
    /// <param name="valj">Contains the values of the non-zeros obtained.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getacol", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getacol(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out int nzj,
      int[] subj, double[] valj);

    /// <summary>
    /// Obtains the number of non-zero elements in one row of the linear constraint matrix 
    /// </summary>
    /// <param name="i">Index of row.</param>
    /// <param name="nzi">Number of non-zero elements in the i'th row of A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getarownumnz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getarownumnz(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int nzi);

    /// <summary>
    /// Obtains one row of the linear constraint matrix.
    /// </summary>
    /// <param name="i">Index of the row.</param>
    /// <param name="nzi">Number of non-zeros in the row obtained.</param>
    /// <param name="subi">Contains the row indexes of the non-zeros obtained.</param>
    /// <param name="vali">Contains the values of the non-zeros obtained.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getarow", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getarow(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int nzi,
      int[] subi,
      double[] vali);

    /// <summary>
    /// Obtains the number of non-zeros in a rectangular piece of the linear constraint matrix. 
    /// </summary>
    /// <param name="accmode">Defines how A is accessed.</param>
    /// <param name="first">Index of the first sub.</param> 
    /// <param name="last">Index of the last sub plus one.</param> 
    /// <param name="numnz">Returns the number of non-zero elements in the rectangular block of A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getaslicenumnz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getaslicenumnz64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      out long numnz);

    /// <summary>
    /// Obtains a sequence of columns or rows 
    /// </summary>
    /// <param name="accmode">Defines how A is accessed.</param>
    /// <param name="first">Index of the first sub.</param>  
    /// <param name="last">Index of the last sub plus one.</param> 
    /// <param name="maxnumnz">Length of the arrays subi and vali.</param> 
    /// <param name="sub">Contains the indexes of the requested rows or columns</param> 
    /// <param name="val">The non-zero elements of A.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getaslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getaslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      [MarshalAs(UnmanagedType.I4)] int maxnumnz,
      ref int surp,
      int[] ptrb,
      int[] ptre,
      int[] sub,
      double[] val);


    /// <summary>
    /// Obtains a sequence of columns or rows 
    /// </summary>
    /// <param name="accmode">Defines how A is accessed.</param>
    /// <param name="first">Index of the first sub.</param>  
    /// <param name="last">Index of the last sub plus one.</param> 
    /// <param name="maxnumnz">Length of the arrays subi and vali.</param> 
    /// <param name="sub">Contains the indexes of the requested rows or columns</param> 
    /// <param name="val">The non-zero elements of A.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getaslice64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getaslice64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumnz,
      ref Int64 surp,
      Int64[] ptrb,
      Int64[] ptre,
      int[] sub,
      double[] val);

    /// <summary>
    /// Obtains a sequence of rows from the coefficient matrix in a triplet format.
    /// </summary>
    /// <param name="maxnumnz">Length of the array subi and subj.</param>
    /// <param name="subi">Contains row indices.</param>
    /// <param name="subj">Contains column indices.</param>
    /// <param name="val">A[subi[t], subj[t]] = vali[t].</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getarowslicetrip", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getarowslicetrip(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumnz,
      ref Int64 surp,
      int[] subi, int[] subj, double[] val);

    /// <summary>
    /// Obtains a sequence of columns from the coefficient matrix in a triplet format.
    /// </summary>
    /// <param name="maxnumnz">Length of the array subi and subj.</param>
    /// <param name="subi">Contains row indices.</param>
    /// <param name="subj">Contains column indices.</param>
    /// <param name="val">A[subi[t], subjt]] = valt], for t = 0,1,...,numnz-1.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getacolslicetrip", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getacolslicetrip(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumnz,
      ref Int64 surp,
      int[] subi, int[] subj, double[] val);

    /// <summary>
    /// Obtains bound information for one constraint.
    /// </summary>
    /// <param name="i">Index of the constraint for which the bound information should be obtained.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bound.</param>
    /// <param name="bu">Upper bound.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out boundkey bk,
      out double bl,
      out double bu);


    /// <summary>
    /// Obtains bound information for one variable.
    /// </summary>
    /// <param name="i">Index of the variable for which the bound information should be obtained.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bound.</param>
    /// <param name="bu">Upper bound.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out boundkey bk,
      out double bl,
      out double bu);

    /// <summary>
    /// Obtains bound information for one variable.
    /// </summary>
    /// <param name="i">Index of the variable or the constraint for which the bound information should be obtained.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bound.</param>
    /// <param name="bu">Upper bound.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int i,
      out boundkey bk,
      out double bl,
      out double bu);

    /// <summary>
    /// Obtains bounds information for a slice of the constraints. 
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bounds.</param>
    /// <param name="bu">Upper bounds.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconboundslice(IntPtr task,
	  [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk, double[] bl, double[] bu);

    /// <summary>
    /// Obtains bounds information for a sequence of variables. 
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bounds.</param>
    /// <param name="bu">Upper bounds.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarboundslice(IntPtr task,
	  [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk, double[] bl, double[] bu);

    /// <summary>
    /// Obtains bounds information.
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bounds.</param>
    /// <param name="bu">Upper bounds.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getboundslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk, double[] bl, double[] bu);

    /// <summary>
    /// Changes all bounds for either the constraints or the variables. 
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">Bound keys.</param>
    /// <param name="bl">Lower bounds.</param>
    /// <param name="bu">Upper bounds.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putboundslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode con,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk,
      double[] bl,
      double[] bu);

    /// <summary>
    /// Obtains one objective coefficient.
    /// </summary>
    /// <param name="j">Index of the variable whose coefficient should be obtained.</param>
    /// <param name="cj">The c coefficient value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getcj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getcj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j, out double cj);

    /// <summary>
    /// Obtains all objective coefficients.
    /// </summary>
    /// <param name="c">Linear terms of the objective as a dense vector. The length is the number of variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getc(IntPtr task, double[] c);

    /// <summary>
    /// Obtains the fixed term in the objective.
    /// </summary>
    /// <param name="cfix">Fixed term in the objective.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getcfix", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getcfix(IntPtr task,
      out double cfix);

    /// <summary>
    /// Obtains a cone.
    /// </summary>
    /// <param name="k">Index of the cone.</param>
    /// <param name="conetype">Type of the cone.</param>
    /// <param name="conepar">This argument is currently not used.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    /// <param name="submem">Variable subscripts of the members in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getcone(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      out conetype conetype,
      out double conepar,
      out int nummem,
      int[] submem);

    /// <summary>
    /// Retrieves information about a cone.
    /// </summary>
    /// <param name="k">Index of the cone.</param>
    /// <param name="conetype">Type of the cone.</param>
    /// <param name="conepar">currently not used.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconeinfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconeinfo(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      out conetype conetype,
      out double conepar,
      out int nummem);

    /// <summary>
    /// Obtains a sequence of coefficients from the objective. 
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="c">The c coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] c);

    /// <summary>
    /// Obtains a double information item from the task information database.
    /// </summary>
    /// <param name="whichdinf">Which double information item is required..</param>
    /// <param name="dvalue">The value of the required double information item.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdouinf", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdouinf(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] dinfitem whichdinf,
      out double dvalue);

    /// <summary>
    /// Obtains a double parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdouparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdouparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] dparam param,
      out double parvalue);

    /// <summary>
    /// Obtains the dual objective value. If a solution of the requested type is defined, then the corresponding dual objective value is returned.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="dualobj">Objective value corresponding to the dual solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdualobj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdualobj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out double dualobj);

    /// <summary>
    /// Obtains the index of an information item.
    /// </summary>
    /// <param name="inftype">Type of the information item.</param>
    /// <param name="infname">The symbolic name of the information item.</param>
    /// <param name="infindex">The item index.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getinfindex", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getinfindex(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] inftype inftype,
      byte[] infname,
      out int infindex);

    /// <summary>
    /// Obtains an information item of integer type.
    /// </summary>
    /// <param name="whichiinf">Index of an information item.</param>
    /// <param name="ivalue">Integer value of the information item required.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getintinf", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getintinf(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] iinfitem whichiinf,
      out int ivalue);

    /// <summary>
    /// Obtains an information item of long integer type.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getlintinf", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getlintinf(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] liinfitem whichliinf,
      out long ivalue);

    /// <summary>
    /// Obtains an integer parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getintparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getintparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] iparam param,
      out int parvalue
  );

    /// <summary>
    /// Returns the larger of the two integers maxnumanz and and the number of preallocated non-zero entries in  that has been specified.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumanz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumanz64(IntPtr task,
      out long maxnumanz
  );

    /// <summary>
    /// Obtains maxnumcon, Maximum number of preallocated constraints in the optimization task.
    /// </summary>
    /// <param name="maxnumcon">Number of preallocated constraints in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumcon(IntPtr task,
      out int maxnumcon);

    /// <summary>
    /// Obtains maxnumvar.
    /// </summary>
    /// <param name="maxnumvar">Number of preallocated variables in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumvar(IntPtr task,
      out int maxnumvar
  );

    /// <summary>
    /// Obtains the length of the symmetric matrix variable name.
    /// </summary>
    /// <param name="i">Index of the symmetric matrix variable.</param>
    /// <param name="len">Returns the length of the indicated name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarvarnamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarvarnamelen(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int len);

    /// <summary>
    /// Obtains the name of a symmetric variable.
    /// </summary>
    /// <param name="i">Index of the symmetric matrix variable.</param>
    /// <param name="maxlen">Maximum length of the requested name (including null).</param>
    /// <param name="name">Returns the required name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarvarname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarvarname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] name);

    /// <summary>
    /// Checks whether the name somename is assigned to a symmetric matrix variable.
    /// </summary>
    /// <param name="somename">The name which should be checked.</param>
    /// <param name="asgn">Non-zero if the name somename is assigned to a variable.</param>
    /// <param name="index">If the name somename is assigned to a variable, then index is the index of the variable otherwise index is undefined.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarvarnameindex", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarvarnameindex(IntPtr task,
      byte[] somename,
      out int asgn,
      out int index);

    /// <summary>
    /// Sets the name of a constraint. 
    /// </summary>
    /// <param name="i">Index of the constraint.</param>
    /// <param name="name">The name which should be assigned to the constraint.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putconname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putconname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      byte[] name);

    /// <summary>
    /// Sets the name of a variable. 
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="name">The name which should be assigned to the variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvarname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvarname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      byte[] name);

    /// <summary>
    /// Sets the name of a cone. 
    /// </summary>
    /// <param name="j">Index of the cone.</param>
    /// <param name="name">The name which should be assigned to the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putconename", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putconename(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      byte[] name);

    /// <summary>
    /// Sets the name of a semidefinite variable. 
    /// </summary>
    /// <param name="j">Index of the semidefinite variable.</param>
    /// <param name="name">The name which should be assigned to the semidefinite variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarvarname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarvarname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      byte[] name);

    /// <summary>
    /// Obtains the length of the variable name. 
    /// </summary>
    /// <param name="i">Index of a variable.</param>
    /// <param name="len">Returns the length of the indicated name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarnamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarnamelen(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int len);

    /// <summary>
    /// Obtains the name of a variable.
    /// </summary>
    /// <param name="j">Index of a variable.</param>
    /// <param name="maxlen">Maximum length of the requested name (including null).</param>
    /// <param name="name">Returns the required name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] name);

    /// <summary>
    /// Obtains the length of the constraint name. 
    /// </summary>
    /// <param name="i">Index of the constraint.</param>
    /// <param name="len">Returns the length of the indicated name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconnamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconnamelen(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int len);

    /// <summary>
    /// Obtains the name of a constraint.
    /// </summary>
    /// <param name="i">Index of the constraint.</param>
    /// <param name="maxlen">Maximum length of the requested name (including null).</param>
    /// <param name="name">Returns the required name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] name);

    /// <summary>
    /// Checks whether the name somename is assigned to a constraint.
    /// </summary>
    /// <param name="somename">The name which should be checked.</param>
    /// <param name="asgn">Non-zero if the name somename is assigned to a constraint.</param>
    /// <param name="index">If the name somename is assigned to a constraint, then index is the index of the constraint otherwise index is undefined.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconnameindex", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconnameindex(IntPtr task,
      byte[] somename,
      out int asgn,
      out int index);

    /// <summary>
    /// Checks whether the name somename is assigned to a variable.
    /// </summary>
    /// <param name="somename">The name which should be checked.</param>
    /// <param name="asgn">Non-zero if the name somename is assigned to a variable.</param>
    /// <param name="index">If the name somename is assigned to a variable, then index is the index of the variable otherwise index is undefined.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarnameindex", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarnameindex(IntPtr task,
      byte[] somename,
      out int asgn,
      out int index);

    /// <summary>
    /// Obtains the length of the cone name. 
    /// </summary>
    /// <param name="i">Index of the cone.</param>
    /// <param name="len">Returns the length of the indicated name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconenamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconenamelen(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      out int len);

    /// <summary>
    /// Obtains the name of a cone.
    /// </summary>
    /// <param name="i">Index of the cone.</param>
    /// <param name="maxlen">Maximum length of the requested name (including null).</param>
    /// <param name="name">Return the required name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconename", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconename(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] name);

    /// <summary>
    /// Checks whether the name somename is assigned to a cone.
    /// </summary>
    /// <param name="somename">The name which should be checked.</param>
    /// <param name="asgn">non-zero if the name somename is assigned to a cone. </param>
    /// <param name="index">If the name somename is assigned to a cone, then index is the index of the cone otherwise index is undefined.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getconenameindex", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getconenameindex(IntPtr task,
      byte[] somename,
      out int asgn,
      out int index);

    /// <summary>
    /// Obtains the number of non-zeros in A. 
    /// </summary>
    /// <param name="numanz">Number of non-zeros in A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumanz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumanz(IntPtr task,
      out int numanz);

    /// <summary>
    /// Obtains the number of non-zeros in A. 
    /// </summary>
    /// <param name="numanz">Number of non-zeros in A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumanz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumanz64(IntPtr task,
      out long numanz);

    /// <summary>
    /// Obtains the number of constraints.
    /// </summary>
    /// <param name="numcon">Number of constraints in the task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumcon(IntPtr task,
      out int numcon
  );

    /// <summary>
    /// Obtains the number of cones.
    /// </summary>
    /// <param name="numcone">Number of cones in the task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumcone(IntPtr task,
      out int numcone);

    /// <summary>
    /// Obtains the number of members in a cone.
    /// </summary>
    /// <param name="k">Index of the cone.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumconemem", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumconemem(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      out int nummem);

    /// <summary>
    /// Obtains the number of integer-constrained variables.
    /// </summary>
    /// <param name="numintvar">Number of integer variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumintvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumintvar(IntPtr task,
      out int numintvar);

    /// <summary>
    /// Obtains the number of parameters of the requested type.
    /// </summary>
    /// <param name="numparam">Number of parameters of the requested type.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] parametertype partype,
      out int numparam);


    /// <summary>
    /// Obtains the number of non zeros in the quadratic term in a constraint.
    /// </summary>
    /// <param name="k">Index of the constraint for which the number quadratic terms should be obtained.</param>
    /// <param name="numqcnz">        Number of quadratic terms in the constraint.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumqconknz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumqconknz(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      out int numqcnz);

    /// <summary>
    /// Obtains the number of nonzero quadratic terms in a constraint.
    /// </summary>
    /// <param name="k">Index of the constraint for which the number quadratic terms should be obtained.</param>
    /// <param name="numqcnz">        Number of quadratic terms.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumqconknz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumqconknz64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      out long numqcnz);

    /// <summary>
    /// Obtains the number of non-zero elements in the quadratic objective terms. 
    /// </summary>
    /// <param name="numqonz">Number of non-zero elements in the quadratic objective terms.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumqobjnz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumqobjnz64(IntPtr task,
      out long numqonz);

    /// <summary>
    /// Obtains the number of variables.
    /// </summary>
    /// <param name="numvar">Number of variables in the task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumvar(IntPtr task,
      out int numvar);

    /// <summary>
    /// Count of symmetric matrix variables. It is separate from MSK_XX_getnumvar, which counts
    /// scalar variables.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumbarvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumbarvar(IntPtr task,
      out int numbarvar);

    /// <summary>
    /// Preallocated capacity for symmetric matrix variables, as opposed to the number currently in
    /// use.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumbarvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumbarvar(IntPtr task,
      out int maxnumbarvar);

    /// <summary>
    /// The j argument indexes symmetric matrix variables, not scalar variables.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdimbarvarj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdimbarvarj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out int dimbarvarj);

    /// <summary>
    /// The length comes back as a long. For a j that is valid for MSK_XX_getdimbarvarj it can be
    /// much larger than the dimension itself.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getlenbarvarj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getlenbarvarj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out long lenbarvarj);

    /// <summary>
    /// Obtains the objective name.
    /// </summary>
    /// <param name="maxlen">Maximum length of the objective name (objname included the terminating null).</param>
    /// <param name="objname">The required objective name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getobjname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getobjname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] objname
  );

    /// <summary>
    /// Obtains the length of the current objective name.
    /// </summary>
    /// <param name="len">len is assigned the length of the current objective name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getobjnamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getobjnamelen(IntPtr task,
      out int len);

    /// <summary>
    /// Computes the primal objective value for the desired solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="primalobj">The primal objective value corresponding to the specified solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getprimalobj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getprimalobj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out double primalobj);

    /// <summary>
    /// Obtains the problem type.
    /// </summary>
    /// <param name="probtype">The problem type.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getprobtype", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getprobtype(IntPtr task,
      out problemtype probtype);

    /// <summary>
    /// Obtains all the quadratic terms in a constraint.
    /// </summary>
    /// <param name="k">Which constraint.</param>
    /// <param name="maxnumqcnz">Length of the array(s).</param>
    /// <param name="numqcnz">        Number of quadratic terms in the constraint..</param>
    /// <param name="qcsubi">        Row subscripts for quadratic constraint matrix.</param>
    /// <param name="qcsubj">        Column subscripts for quadratic constraint matrix.</param>
    /// <param name="qcval">        Quadratic constraint coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getqconk64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getqconk64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumqcnz,
      ref Int64 qcsurp,
      out Int64 numqcnz,
      int[] qcsubi, int[] qcsubj, double[] qcval);

    /// <summary>
    /// Obtains all the quadratic terms in the objective.
    /// </summary>
    /// <param name="maxnumqonz">        Length of the arrays qosubi, qosubj and qoval.</param>
    /// <param name="numqonz">        Number of non-zero elements in the quadratic objective terms.</param>
    /// <param name="qosubi">        Row subscripts for quadratic objective coefficients.</param>
    /// <param name="qosubj">        Column subscripts for quadratic objective coefficients.</param>
    /// <param name="qoval">        Quadratic objective coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getqobj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getqobj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumqonz,
      ref int qosurp,
      out int numqonz,
      int[] qosubi,
      int[] qosubj,
      double[] qoval);


    /// <summary>
    /// Obtains all the quadratic terms in the objective.
    /// </summary>
    /// <param name="maxnumqonz">Length of the arrays qosubi, qosubj and qoval.</param>
    /// <param name="numqonz">Number of non-zero elements in the quadratic objective terms. </param>
    /// <param name="qosubi">qosubi[t] is the subscript of row t in the vector Q.</param>
    /// <param name="qosubj">qosubj[t] is the subscript of column t in the vector Q.</param>
    /// <param name="qoval">qoval[t] is the value of cofficient t in the vector Q.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getqobj64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getqobj64(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumqonz,
      ref Int64 qosurp,
      out Int64 numqonz,
      int[] qosubi,
      int[] qosubj,
      double[] qoval);

    /// <summary>
    /// Obtains one coefficient in the quadratic term of the objective.
    /// </summary>
    /// <param name="i">Row index for the coefficient.</param>
    /// <param name="j">Column index for the coefficient.</param>
    /// <param name="qoij">The required coefficient.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getqobjij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getqobjij(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int j,
      out double qoij);

    /// <summary>
    /// Obtains the complete solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="prosta">Problem status.</param>
    /// <param name="solsta">Solution status.</param>
    /// <param name="skc">Status keys for the constraints.</param>
    /// <param name="skx">Status keys for the variables.</param>
    /// <param name="skn">Status keys for the conic constraints.</param>
    /// <param name="xc">Primal constraint solution .</param>
    /// <param name="xx">Primal variable solution.</param>
    /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out prosta prosta,
      out solsta solsta,
      stakey[] skc,
      stakey[] skx,
      stakey[] skn,
      double[] xc,
      double[] xx,
      double[] y,
      double[] slc,
      double[] suc,
      double[] slx,
      double[] sux,
      double[] snx
      );

    /// <summary>
    /// Primal infeasibility information for the a subset of constraints and variables
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of constraints or variables (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="pbi">Primal bound infeasibilities.</param>
    /// <param name="normalize">Flag saying if pbi should be normalized with respect to max(1.0, abs(bound)).</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpbi", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpbi(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] pbi,
      [MarshalAs(UnmanagedType.I4)] int normalize);

    /// <summary>
    /// Dual bound infeasibility information for the a subset of constraints or variables.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of constraints or variables (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="dbi">Dual bound infeasibilities.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdbi", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdbi(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] dbi
      );

    /// <summary>
    /// Dual equality constraint infeasibility information for the a subset of constraints or variables.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of constraints or variables (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="deqi">Dual equality constraint infeasibilities deqi[i] corresponding to sub[i].</param>
    /// <param name="normalize">Flag saying if primal equality constraint infeasibilities.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdeqi", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdeqi(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] deqi,
      [MarshalAs(UnmanagedType.I4)] int normalize);

    /// <summary>
    /// Primal equality constraint infeasibility information for the a subset of constraints.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of constraints (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="peqi">Primal equality constraint infeasibilities peqi[i] corresponding to sub[i] .</param>
    /// <param name="normalize">Flag saying if primal equality constraint infeasibilities.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpeqi", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpeqi(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] peqi,
      [MarshalAs(UnmanagedType.I4)] int normalize);

    /// <summary>
    /// For the currently selected solution getnext* returns bound infeasibility information for the integer variables.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of integer variables.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="inti">Integer infeasibilities inti[i] corresponding to sub[i].</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getinti", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getinti(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] inti);

    /// <summary>
    /// Primal conic constraint infeasibility information for the a subset of cones.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of cones (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="pcni">Primal conic constraint infeasibilities corresponding to sub[i] .</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpcni", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpcni(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] pcni);

    /// <summary>
    /// For the currently selected solution getnext* dual conic constraint infeasibility information for the a subset of cones.
    /// </summary>
    /// <param name="whichsol">Which solution.</param>
    /// <param name="sub">Indexes of cones (depending on accmode ) for which to retrieve infeasibility information.</param>
    /// <param name="len">Number of elements in the sub -array.</param>
    /// <param name="dcni">Dual conic constraint infeasibilities corresponding to sub[i].</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdcni", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdcni(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      int[] sub,
      [MarshalAs(UnmanagedType.I4)] int len,
      double[] dcni);

    /// <summary>
    /// Obtains the primal and dual solution for a single constraint `i` or variable `j`.
    /// </summary>
    /// <param name="accmode">Defines how the solution information should be accessed..</param>
    /// <param name="i">Index of the constraint or variable (depending on accmode) for which data should be obtained.</param>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="sk">Status key for the constraint or variable.</param>
    /// <param name="x">Value of the primal variable for constraint or variable i.</param>
    /// <param name="sl">Lagrange multiplier for the lower bound.</param>
    /// <param name="su">Lagrange multiplier for the upper bound.</param>
    /// <param name="sn">Conic Lagrange multiplier.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolutioni", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolutioni(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out stakey sk,
      out double x,
      out double sl,
      out double su,
      out double sn
  );

    /// <summary>
    /// Obtains the defined solution status.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="solsta">Solution status.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolsta", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolsta(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out solsta solsta);

    /// <summary>
    /// Obtains the problem status.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="prosta">Problem status..</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getprosta", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getprosta(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out prosta prosta);

    /// <summary>
    /// Obtains the status keys for the constraints. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="skc">Status keys for the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getskc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getskc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      stakey[] skc);

    /// <summary>
    /// Obtains the status keys for the scalar variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="skx">Status keys for the variables. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getskx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getskx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      stakey[] skx
  );

    /// <summary>
    /// Obtains the primal solution for the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="xc">Primal constraint solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getxc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getxc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] xc);

    /// <summary>
    /// Obtains the primal solution for the scalar variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="xx">Primal variable solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getxx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getxx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] xx
  );

    /// <summary>
    /// Obtains the dual solution for the constraints. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_gety", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_gety(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] y);

    /// <summary>
    /// Obtains the dual solution for the lower bounds on the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getslc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getslc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] slc);

    /// <summary>
    /// Obtains the dual solution for the upper bounds on the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsuc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsuc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] suc);

    /// <summary>
    /// Obtains the dual solution for the lower bounds on the variables.
    /// </summary>   
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getslx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getslx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] slx);

    /// <summary>
    /// Obtains the dual solution for the upper bounds on the variables. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsux", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsux(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] sux);

    /// <summary>
    /// Obtains the dual solution for the conic constraints on the variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsnx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsnx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] snx);

    /// <summary>
    /// Obtains the status keys for a slice of the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="skc">Status keys.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getskcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getskcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      stakey[] skc);
    /// <summary>
    /// Obtains the status keys for a slice of the variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="skx">Status keys for the variables. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getskxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getskxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      stakey[] skx);
    /// <summary>
    /// Obtains the primal solution for sequence of constraints. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="xc">Primal constraint solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getxcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getxcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] xc);

    /// <summary>
    /// Obtains the primal solution for sequence of the variables.
    /// </summary> 
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="xx">Primal variable solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getxxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getxxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] xx);


    /// <summary>
    /// Obtains a sequence of y.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getyslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getyslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] y);

    /// <summary>
    /// Obtains the dual solution for the lower bounds on the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getslcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getslcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] slc);

    /// <summary>
    /// Obtains the dual solution for the upper bounds on the constraints. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsucslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsucslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] suc);
    /// <summary>
    /// Obtains the dual solution for the lower bounds on the variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getslxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getslxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] slx);


    /// <summary>
    /// Obtains the dual solution for the upper bounds on the variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsuxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsuxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] sux);

    /// <summary>
    /// Obtains a slice of the dual solution for the conic constraints on the variables
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsnxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsnxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] snx);

    /// <summary>
    /// Obtains the value of a single element in the barX.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="j">Index of the semidefinite variable.</param>
    /// <param name="barxj">Value the j'th element in barX.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarxj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarxj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int j,
      double[] barxj);

    /// <summary>
    /// Obtains the value of a single element in the barS.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="j">Index of the semidefinite variable.</param>
    /// <param name="barsj">Value the j'th element in barS.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarsj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarsj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int j,
      double[] barsj);

    /// <summary>
    /// Sets the status keys for the constraints. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="skc">Status keys for the constraints.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putskc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putskc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      stakey[] skc);
    /// <summary>
    /// Sets the status keys for the scalar variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="skx">Status keys for the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putskx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putskx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      stakey[] skx);
    /// <summary>
    /// Sets the primal solution for the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="xc">Primal constraint solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putxc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putxc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] xc);
    /// <summary>
    /// Sets the primal solution for the variables.
    /// </summary> 
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="xx">Primal variable solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putxx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putxx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] xx);

    /// <summary>
    /// Sets the dual solution for the constraints.
    /// </summary> 
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="y">Dual constraint solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_puty", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_puty(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] y);

    /// <summary>
    /// Sets the dual solution for the lower bounds on the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putslc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putslc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] slc);

    /// <summary>
    /// Sets the dual solution for the upper bounds on the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsuc", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsuc(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] suc);

    /// <summary>
    /// Sets the dual solution for the lower bounds on the variables.
    /// </summary>   
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putslx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putslx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] slx);

    /// <summary>
    /// Sets the dual solution for the upper bounds on the variables. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsux", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsux(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] sux);
    /// <summary>
    /// Sets the dual solution for the conic constraints on the variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="sux">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsnx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsnx(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double[] sux);

    /// <summary>
    /// Sets the status keys for a slice of the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="skc">Status keys.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putskcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putskcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      stakey[] skc);

    /// <summary>
    /// Sets the status keys for a slice of the variables
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="skx">Status keys for the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putskxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putskxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      stakey[] skx);

    /// <summary>
    /// Sets the primal solution constraint values for all constraints in a given slice within one solution. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="xc">Primal constraint solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putxcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putxcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] xc);

    /// <summary>
    /// Sets the primal solution variable values for all variables in a given slice within one solution.
    /// </summary> 
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="xx">Primal variable solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putxxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putxxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] xx
  );

    /// <summary>
    /// Sets the Lagrange multipliers for all constraints in a given slice within one solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putyslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putyslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] y);

    /// <summary>
    /// Sets the Lagrange multipliers associated with the lower bounds on the activities for all the constraint bounds in a given slice within one solution. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putslcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putslcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] slc);

    /// <summary>
    /// Sets the Lagrange multipliers associated with the upper bounds on the activities for all the constraint bounds in a given slice within one solution. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsucslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsucslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] suc);

    /// <summary>
    /// Sets the Lagrange multipliers associated with lower bounds on the activities for all the variable bounds in a given slice within one solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putslxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putslxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] slx);

    /// <summary>
    /// Sets the Lagrange multipliers associated with upper bounds on the activities for all the variable bounds in a given slice within one solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsuxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsuxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] sux);

    /// <summary>
    /// Sets the Lagrange multipliers associated with the conic constraint membership for all variables in a given slice within one solution. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsnxslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsnxslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] snx);

    /// <summary>
    /// Sets the value of a single element in the barX.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="j">Index of the semidefinite variable.</param>
    /// <param name="barxj">Value the j'th element in barX.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarxj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarxj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int j,
      double[] barxj);

    /// <summary>
    /// Sets the value of a single element in the barS.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="j">Index of the semidefinite variable.</param>
    /// <param name="barsj">Value the j'th element in barS.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarsj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarsj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int j,
      double[] barsj);

    /// <summary>
    /// Retrieves information about a solution. Note that if the optimizer for some reason is terminated non-gracefully, e.g. by user interrupt or by out of memory situation, then the problem status field may be undefined. It is recommended to use the solution status instead.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="prosta">Problem status.</param>
    /// <param name="solsta">Solution status.</param>
    /// <param name="primalobj">The primal objective value corresponding to the specified solution.</param>
    /// <param name="maxpbi">Maximal primal bound infeasibility.</param>
    /// <param name="maxpcni">Maximal primal conic infeasibility.</param>
    /// <param name="maxpeqi">Maximal primal equality infeasibility.</param>
    /// <param name="maxinti">Maximal integrality infeasibility.</param>
    /// <param name="dualobj">Objective value corresponding to the dual solution.</param>
    /// <param name="maxdbi">Maximal dual bound infeasibility.</param>
    /// <param name="maxdcni">Maximal dual conic infeasibility.</param>
    /// <param name="maxdeqi">Maximal dual equality bound infeasibility.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolutioninf", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolutioninf(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out prosta prosta,
      out solsta solsta,
      out double primalobj,
      out double maxpbi,
      out double maxpcni,
      out double maxpeqi,
      out double maxinti,
      out double dualobj,
      out double maxdbi,
      out double maxdcni,
      out double maxdeqi
      );

    /// <summary>
    /// Infeasibility measure for a subset of the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of constraints for which violations should be returned.</param>
    /// <param name="sub">Indexes of constraints for which to return primal bound infeasibility.</param>
    /// <param name="viol">Infeasibility measure corresponding to the constraints referenced by cnssub.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpviolcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpviolcon(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Infeasibility measure for a subset of the scalar variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of variables for which violations should be returned.</param>
    /// <param name="sub">Indexes of constraints for which to return bound infeasibility.</param>
    /// <param name="viol">Infeasibility measure corresponding to the variables referenced by sub.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpviolvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpviolvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);


    /// <summary>
    /// Infeasibility measure for a subset of the symmetric matrix variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of symmetric matrix variables for which infeasibility measures should be returned.</param>
    /// <param name="sub">Indexes of symmetric matrix variables for which to return infeasibility measures.</param>
    /// <param name="viol">Infeasibility measure corresponding to the symmetric matrix variables given by bariisub .</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpviolbarvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpviolbarvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Conic infeasibility measure for a subset of the cones.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of conic constraints.</param>
    /// <param name="sub">Indexes of cones for which to return infeasibility measures.</param>
    /// <param name="viol">Infeasibility measures corresponding to the cones referenced by sub[k], k=0,...,num-1.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getpviolcones", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getpviolcones(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Infeasibility measure for a subset of the constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of constraints for which violations should be returned.</param>
    /// <param name="sub">Indexes of constraints for which to return infeasibility measures.</param>
    /// <param name="viol">Infeasibility measure corresponding to the constraints referenced by sub.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdviolcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdviolcon(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Infeasibility measure for a subset of the scalar variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of variables for which violations should be returned.</param>
    /// <param name="sub">Indexes of constraints for which to return bound infeasibility.</param>
    /// <param name="viol">Infeasibility measure corresponding to the variables referenced by varsub.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdviolvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdviolvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Infeasibility measure for a subset of the symmetric matrix variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of symmetric matrix variables for which infeasibility measures should be returned.</param>
    /// <param name="sub">Indexes of symmetric matrix variables for which to return infeasibility measures.</param>
    /// <param name="viol">Infeasibility measure corresponding to the symmetric matrix variables given by bariisub.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdviolbarvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdviolbarvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Conic infeasibility measure for a subset of the dual conic constraints.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="num">The number of conic constraints.</param>
    /// <param name="sub">Indexes of cones for which to return infeasibility measures.</param>
    /// <param name="viol">Infeasibility measures corresponding to the cones referenced by sub[k], k=0,...,num-1.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getdviolcones", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getdviolcones(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      double[] viol);

    /// <summary>
    /// Returns information about solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="pobj">Primal objective value</param>
    /// <param name="pviolcon">Maximal infeasibility in primal constraint.</param>
    /// <param name="pviolvar">Maximal infeasibility in primal bound.</param>
    /// <param name="pviolbarvar">Maximal infeasibility in primal matrix variable bound.</param>
    /// <param name="pviolcone">Maximal infeasibility primal cone constraint.</param>
    /// <param name="pviolitg">Maximal primal integer constraint infeasibility.</param>
    /// <param name="dobj">Dual objective value</param>
    /// <param name="dviolcon">Maximal infeasibility in dual constraint.</param>
    /// <param name="dviolvar">Maximal infeasibility in dual bound.</param>
    /// <param name="dviolbarvar">Maximal infeasibility in dual matrix variable bound.</param>
    /// <param name="dviolcones">Maximal infeasibility dual cone constraint.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolutioninfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolutioninfo(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out double pobj,
      out double pviolcon,
      out double pviolvar,
      out double pviolbarvar,
      out double pviolcone,
      out double pviolitg,
      out double dobj,
      out double dviolcon,
      out double dviolvar,
      out double dviolbarvar,
      out double dviolcones);

    /// <summary>
    /// Obtains a slice of the solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="solitem">Which part of the solution is required.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="values">The values requested.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsolutionslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsolutionslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] solitem solitem,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] values);

    /// <summary>
    /// Obtains the reduced costs for a sequence of variables.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="redcosts">Dual variables corresponding to the bounds on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getreducedcosts", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getreducedcosts(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] redcosts);

    /// <summary>
    /// Obtains a string valued parameter.
    /// </summary>
    /// <param name="param">Parameter name.</param>
    /// <param name="maxlen">Max length of the buffer.</param>
    /// <param name="len">Actual length of the parameter.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getstrparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getstrparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] sparam param,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      out int len,
      byte[] parvalue
  );

    /// <summary>
    /// Obtains the length of a string parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="len">Length of a string parameter.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getstrparamlen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getstrparamlen(IntPtr task,
                                                       [MarshalAs(UnmanagedType.I4)] sparam param,
                                                       out int len
  );

    /// <summary>
    /// Obtains the length of the task name.
    /// </summary>
    /// <param name="len">Returns the length of the task name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_gettasknamelen", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_gettasknamelen(IntPtr task,
      out int len
  );

    /// <summary>
    /// Obtains the name assigned to the task.
    /// </summary>
    /// <param name="maxlen">Maximum length of the output string.</param> 
    /// <param name="taskname">Assigned the task name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_gettaskname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_gettaskname(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxlen,
      byte[] taskname
  );


    /// <summary>
    /// Obtains the variable type of one variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="vartype">Variable type of the variable <code>j</code>.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvartype", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvartype(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out variabletype vartype
  );

    /// <summary>
    /// Obtains the variable type of a sequence of variables.
    /// </summary>
    /// <param name="num">Number of variables.</param>
    /// <param name="subj">Indexes of the variables.</param>
    /// <param name="vartype">Variable types of the variables subj.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvartypelist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvartypelist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subj,
      variabletype[] vartype
  );


    /// <summary>
    /// Input the linear part of an optimization task in one function call.
    /// </summary>
    /// <param name="maxnumcon">Number of preallocated constraints in the optimization task.</param>
    /// <param name="maxnumvar">Number of preallocated variables in the optimization task.</param>
    /// <param name="numcon">Number of constraints.</param>
    /// <param name="numvar">Number of variables.</param>
    /// <param name="c">Linear terms of the objective as a dense vector. The length is the number of variables.</param>
    /// <param name="cfix">Fixed term in the objective.</param>
    /// <param name="aptrb">Pointer to the first non-zero element in a column</param>
    /// <param name="aptre">Pointer to the last non-zero element in a column</param>
    /// <param name="asub">Constraint indexes. </param>
    /// <param name="aval">Value of the i'th coefficient.</param>
    /// <param name="bkc">Bound keys for the constraints.</param>
    /// <param name="blc">Lower bounds for the constraints.</param>
    /// <param name="buc">Upper bounds for the constraints.</param>
    /// <param name="bkx">Bound keys for the variables.</param>
    /// <param name="blx">Lower bounds for the variables.</param>
    /// <param name="bux">Upper bounds for the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_inputdata", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_inputdata(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumcon,
      [MarshalAs(UnmanagedType.I4)] int maxnumvar,
      [MarshalAs(UnmanagedType.I4)] int numcon,
      [MarshalAs(UnmanagedType.I4)] int numvar,
      double[] c,
      double cfix,
      int[] aptrb, int[] aptre, int[] asub, double[] aval,
      boundkey[] bkc, double[] blc, double[] buc,
      boundkey[] bkx, double[] blx, double[] bux
  );

    /// <summary>
    /// Input the linear part of an optimization task in one function call.
    /// </summary>
    /// <param name="maxnumcon">Number of preallocated constraints in the optimization task.</param>
    /// <param name="maxnumvar">Number of preallocated variables in the optimization task.</param>
    /// <param name="numcon">Number of constraints.</param>
    /// <param name="numvar">Number of variables.</param>
    /// <param name="c">Linear terms of the objective as a dense vector. The length is the number of variables.</param>
    /// <param name="cfix">Fixed term in the objective.</param>
    /// <param name="aptrb">Pointer to the first non-zero element in a column</param>
    /// <param name="aptre">Pointer to the last non-zero element in a column</param>
    /// <param name="asub">Constraint indexes. </param>
    /// <param name="aval">Value of the i'th coefficient.</param>
    /// <param name="bkc">Bound keys for the constraints.</param>
    /// <param name="blc">Lower bounds for the constraints.</param>
    /// <param name="buc">Upper bounds for the constraints.</param>
    /// <param name="bkx">Bound keys for the variables.</param>
    /// <param name="blx">Lower bounds for the variables.</param>
    /// <param name="bux">Upper bounds for the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_inputdata64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_inputdata64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumcon,
      [MarshalAs(UnmanagedType.I4)] int maxnumvar,
      [MarshalAs(UnmanagedType.I4)] int numcon,
      [MarshalAs(UnmanagedType.I4)] int numvar,
      double[] c,
      double cfix,
      Int64[] aptrb, Int64[] aptre,
      int[] asub, double[] aval,
      boundkey[] bkc, double[] blc, double[] buc,
      boundkey[] bkx, double[] blx, double[] bux
  );

    /// <summary>
    /// Checks whether parname is a valid double parameter name.
    /// </summary>
    /// <param name="parname">Parameter name.</param>
    /// <param name="param">Is assigned the parameter correponding to parname if such exists.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_isdouparname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_isdouparname(IntPtr task,
      byte[] parname,
      out dparam param);

    /// <summary>
    /// Checks whether parname is a valid integer parameter name.
    /// </summary>
    /// <param name="parname">Parameter name.</param>
    /// <param name="param">Is assigned the parameter correponding to parname if such exists.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_isintparname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_isintparname(IntPtr task,
      byte[] parname,
      out iparam param);

    /// <summary>
    /// Checks whether parname is a valid string parameter name.
    /// </summary>
    /// <param name="parname">Parameter name.</param>
    /// <param name="param">Is assigned the parameter correponding to parname if such exists.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_isstrparname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_isstrparname(IntPtr task,
      byte[] parname,
      out sparam param);

    /// <summary>
    /// Directs a task stream to a file.
    /// </summary>
    /// <param name="whichstream">Index of the stream.</param> 
    /// <param name="filename">A valid file name.</param>
    /// <param name="append">If this argument is 0 the output file will be overwritten, otherwise it will be appended to.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_linkfiletotaskstream", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_linkfiletotaskstream(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
      byte[] filename,
      [MarshalAs(UnmanagedType.I4)] int append);


    /// <summary>
    /// Relax the primal problem.
    /// </summary>
    /// <param name="relaxedtask">Holds mathematical programming task (a.k.a.the model), i.e., variables, constraints, objective function and all solution informations.</param> 
    /// <param name="wlc">The weight associated with relaxation of the lower bound on a constraint.</param>
    /// <param name="wuc">The weight associated with relaxation of the upper bound on a constraint.</param>
    /// <param name="wlx">The weight associated with relaxation of the lower bound on a variable.</param>
    /// <param name="wux">The weight associated with relaxation of the upper bound on a variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_relaxprimal", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_relaxprimal(IntPtr task,
      out IntPtr relaxedtask,
      double[] wlc, double[] wuc,
      double[] wlx, double[] wux
  );

    /// <summary>
    /// Repairs a primal infeasible optimization problem by adjusting the bounds on the constraints and variables.
    /// </summary>
    /// <param name="wlc">The weight associated with violating the lower bound of a constraint is stored in wlc[i], where i is the index of the constraint.</param>
    /// <param name="wuc">The weight associated with violating the upper bound of a constraint is stored in wuc[i], where i is the index of the constraint. </param>
    /// <param name="wlx">The weight associated with violating the lower bound of a variable is stored in wlx[j], where j is the index of the variable.</param>
    /// <param name="wux">The weight associated with violating the upper bound of a variable is stored in wux[j], where j is the index of the variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_primalrepair", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_primalrepair(IntPtr task,
      double[] wlc,
      double[] wuc,
      double[] wlx,
      double[] wux
  );

    /// <summary>
    /// Concurrent optimizer.
    /// </summary>
    /// <param name="taskarray">List of tasks to optimize.</param>
    /// <param name="num">Number of tasks.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_optimizeconcurrent", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_optimizeconcurrent(IntPtr task,
      IntPtr[] taskarray,
      [MarshalAs(UnmanagedType.I4)] int num
  );

    /// <summary>
    /// Optimizes the problem.
    /// </summary>
    /// <param name="trmcode">Is either OK or a termination response code.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_optimizetrm", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_optimizetrm(IntPtr task,
      out rescode trmcode
  );

    /// <summary>
    /// Prints a slice of a data representation as text to stream.
    /// </summary>
    /// <param name="whichstream">Index of the stream.</param>
    /// <param name="firsti">Index of the  first constraint in the sequence to be printed +1.</param> 
    /// <param name="lasti">Index of the last constraint in the sequence to be printed +1.</param>
    /// <param name="firstj">Index of the first variable in the sequence to be printed +1.</param>
    /// <param name="lastj">Index of the last variable in the sequence to be printed +1.</param>
    /// <param name="firstk">Index of the first cone in the sequence to be printed.</param>
    /// <param name="lastk">Index of the last cone in the sequence to be printed plus 1. </param>
    /// <param name="c">Controls if the linear part is printed.</param>
    /// <param name="qo">Controls if the quadratic objective terms are printed. </param>
    /// <param name="a">Controls if the linear constraint matrix is printed.</param>
    /// <param name="qc">Controls if the quadratic terms for constraints is printed.</param>
    /// <param name="bc">Controls if the constraint bounds is printed.</param>
    /// <param name="bx">Controls if the variable bounds is printed.</param>
    /// <param name="vartype">Controls whether the variable type should be printed.</param>
    /// <param name="cones">Controls is the cones should be printed.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_printdata", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_printdata(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
      [MarshalAs(UnmanagedType.I4)] int firsti,
      [MarshalAs(UnmanagedType.I4)] int lasti,
      [MarshalAs(UnmanagedType.I4)] int firstj,
      [MarshalAs(UnmanagedType.I4)] int lastj,
      [MarshalAs(UnmanagedType.I4)] int firstk,
      [MarshalAs(UnmanagedType.I4)] int lastk,
      [MarshalAs(UnmanagedType.I4)] int c,
      [MarshalAs(UnmanagedType.I4)] int qo,
      [MarshalAs(UnmanagedType.I4)] int a,
      [MarshalAs(UnmanagedType.I4)] int qc,
      [MarshalAs(UnmanagedType.I4)] int bc,
      [MarshalAs(UnmanagedType.I4)] int bx,
      [MarshalAs(UnmanagedType.I4)] int vartype,
      [MarshalAs(UnmanagedType.I4)] int cones);

    /// <summary>
    /// Obtains a string corresponding to a problem type code.
    /// </summary>
    /// <param name="probtype">Problem type code.</param>
    /// <param name="str">String corresponding to the problem type code probtype.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_probtypetostr", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_probtypetostr(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] problemtype probtype,
      byte[] str
  );

    /// <summary>
    /// Obtains a string corresponding to a problem status code.
    /// </summary>
    /// <param name="prosta">A valid problem status.</param>
    /// <param name="str">String corresponding to the problem status.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_prostatostr", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_prostatostr(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] prosta prosta,
      byte[] str
  );

    /// <summary>
    /// Takes only the task handle. The call must come after the edits it is meant to commit.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_commitchanges", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_commitchanges(IntPtr task);

    /// <summary>
    /// Efficient operation for changing one element in A. 
    /// </summary>
    /// <param name="i">Constraint (row) index.</param>
    /// <param name="j">Variable (column) index.</param>
    /// <param name="aij">New coefficient in the (i,j)-th position in A.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putaij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putaij(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int j,
      double aij);

    /// <summary>
    /// Modifies a part of the linear constraint matrix.
    /// </summary>
    /// <param name="num">Number of elements in the list.</param>
    /// <param name="subi">Constraint indexes.</param>
    /// <param name="subj">Variable indexes.</param>
    /// <param name="valij">The new values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putaijlist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putaijlist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subi,
      int[] subj,
      double[] valij
  );

    /// <summary>
    /// Replaces all elements in one column of the linear constraint matrix 
    /// </summary> 
    /// <param name="j">Column index.</param>
    /// <param name="nzj">Number of non-zeros in column j </param>
    /// <param name="subj">Row indexes of non-zero elements in column j of after the replacement.</param>
    /// <param name="valj">New non-zero values of column j of after the replacement.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putacol", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putacol(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I4)] int nzj,
      int[] subj, double[] valj);


    /// <summary>
    /// Replaces all elements in one row of the linear constraint matrix 
    /// </summary> 
    /// <param name="i">Row index.</param>
    /// <param name="nzi">Number of non-zeros in row i</param>
    /// <param name="subi">Column indexes of non-zero elements in row i of .</param>
    /// <param name="vali">New non-zero values of row i of af .</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putarow", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putarow(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int nzi,
      int[] subi, double[] vali);

    /// <summary>
    /// Replaces all elements in several rows of the linear constraint matrix.
    /// </summary>
    /// <param name="num">Number of rows in the list.</param>
    /// <param name="sub">Indexes of rows in the list.</param>
    /// <param name="asub">Variable indexes.</param>
    /// <param name="aval">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putarowlist64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putarowlist64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      Int64[] ptrb,
      Int64[] ptre,
      int[] asub,
      double[] aval);

    /// <summary>
    /// Replaces all elements in several columns of the linear constraint matrix.
    /// </summary>
    /// <param name="num">Number of columns in the list.</param>
    /// <param name="sub">Indexes of columns in the list.</param>
    /// <param name="ptrb">Start index of the columns.</param>
    /// <param name="ptre">Indexes one beyond each column.</param>
    /// <param name="asub">Row indexes.</param>
    /// <param name="aval">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putacollist64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putacollist64(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      Int64[] ptrb,
      Int64[] ptre,
      int[] asub,
      double[] aval);

    /// <summary>
    /// Adds a matrix term to the matrix constraint. 
    /// </summary>
    /// <param name="i">constraint index.</param>
    /// <param name="j">Symmetric matrix variable index.</param>
    /// <param name="num">Number of elements in weights.</param>
    /// <param name="sub">Matrix term constraint index.</param>
    /// <param name="weights">The weights of the terms used in linear combination.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbaraij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbaraij(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I8)] Int64 num,
      Int64[] sub,
      double[] weights);

    /// <summary>
    /// Obtains the number of non-zero elements in the barc.
    /// </summary>
    /// <param name="nz">The number of non-zero elements in the symmetric matrices appearing linearly in the objective.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumbarcnz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumbarcnz(IntPtr task,
out Int64 nz);

    /// <summary>
    /// Obtains the number of non-zero terms in the constraint matrix
    /// </summary>
    /// <param name="nz">Number of non-zero entries in the symmetric matrices that appears in the constraint matrix.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumbaranz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumbaranz(IntPtr task,
      out Int64 nz);



    /// <summary>
    /// Obtains the sparsity pattern of the coefficient matrix .
    /// </summary>
    /// <param name="maxnumnz">Maximum number of indexes that can be stored in idxj.</param>
    /// <param name="numnz">Number of indexes stored in idxij.</param>
    /// <param name="idxj">Internal position of each non-zero element.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarcsparsity", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarcsparsity(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumnz,
      out Int64 numnz,
      Int64[] idxj);

    /// <summary>
    /// Obatins the sparsity pattern of the barA.
    /// </summary>
    /// <param name="maxnumnz">Maximum number of indexes that can be stored in idxij.</param>
    /// <param name="numnz">Number of indexes stored in idxij.</param>
    /// <param name="idxij">Internal position of each non-zero element.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarasparsity", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarasparsity(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumnz,
      out Int64 numnz,
      Int64[] idxij);

    /// <summary>
    /// Gets information about the idxj'th semidefinite block or slice in barc.
    /// </summary>
    /// <param name="idx">The index of the semidefinite block in barc</param>
    /// <param name="num">Number of terms in the block</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarcidxinfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarcidxinfo(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      out Int64 num);

    /// <summary>
    /// Gets the symmetric matrix variable index (idx in the sparsity pattern for barc.
    /// </summary>
    /// <param name="idx">The index of the semidefinite block in barc</param>
    /// <param name="j">The variable that the j-th block in barc belongs to.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarcidxj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarcidxj(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      out int j);

    /// <summary>
    /// Gets a general term from barc
    /// </summary>
    /// <param name="idx">The index of the semidefinite block in barc</param>
    /// <param name="maxnum">Length of the arrays subk and val.</param>
    /// <param name="j">The variable that the idx'th block in barc belongs to.</param>
    /// <param name="num">The number of terms in the sum for this block in barc.</param>
    /// <param name="sub">Constraint indexes.</param>
    /// <param name="weights">Cofficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarcidx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarcidx(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnum,
      out int j,
      out Int64 num,
      Int64[] sub,
      double[] weights);

    /// <summary>
    /// Gets information about the idxij'th semidefinite block or slice in bara
    /// </summary>
    /// <param name="idx">The internal index of the semidefinite sparse block in row i and column j of bara.</param>
    /// <param name="num">Number of terms in the block.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbaraidxinfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbaraidxinfo(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      out Int64 num);

    /// <summary>
    /// Gets the constraint and scalar variable indexes of the idxij'th semidefinite block or slice in bara
    /// </summary>
    /// <param name="idx">The position of the sparse semidefinite block in the vector barAij.</param>
    /// <param name="i">The constraint index of the idx'th block..</param>
    /// <param name="j">The variable index of the idx'th block.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbaraidxij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbaraidxij(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      out int i,
      out int j);


    /// <summary>
    /// Obtains a general term from the idxij'th semidefinite block or slice in bara.
    /// </summary>
    /// <param name="idx">The position of the sparse semidefinite block in the vector barAij.</param>
    /// <param name="maxnum">Length of the arrays subk and val.</param>
    /// <param name="i">The constraint index of the k'th block.</param>
    /// <param name="j">The variable index of the k'th block.</param>
    /// <param name="num">Number of terms in q.</param>
    /// <param name="sub">Constraint indexes.</param>
    /// <param name="weights">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbaraidx", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbaraidx(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnum,
      out int i,
      out int j,
      out Int64 num,
      Int64[] sub,
      double[] weights);

    /// <summary>
    /// Inputs barc in block triplet form.
    /// </summary>
    /// <param name="num">Number of input matrix blocks.</param>
    /// <param name="subj">J-indexes of input matrices.</param>
    /// <param name="subk">K-indexes of input matrices.</param>
    /// <param name="subl">L-indexes of input matrices.</param>
    /// <param name="valjkl">Values of the of the part of barc.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarcblocktriplet", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarcblocktriplet(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 num,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valjkl);

    /// <summary>
    /// Inputs bara in block triplet form.
    /// </summary>
    /// <param name="num">Number of symmetric matrix blocks to be added.</param>
    /// <param name="subi">I-indexes of the constraint matrices.</param>
    /// <param name="subj">J-indexes of the constraint matrices.</param>
    /// <param name="subk">K-indexes of the constraint matrices.</param>
    /// <param name="subl">L-indexes of the constraint matrices.</param>
    /// <param name="valijkl">Numerical values of the constraint matrix.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarablocktriplet", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarablocktriplet(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 num,
      int[] subi,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl);

    /// <summary>
    /// Obtains the number of constraints in the block triplet form of barc.
    /// </summary>
    /// <param name="num">Number of blocks in the block triplet form of barc. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumbarcblocktriplets", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumbarcblocktriplets(IntPtr task,
      out Int64 num);

    /// <summary>
    /// Obtains barc in block triplet form.
    /// </summary>
    /// <param name="maxnum">Length of the arrays subjkl and valjkl.</param>
    /// <param name="num">Returns the number of blocks.</param>
    /// <param name="subj">Symmetric matrix variable indexes.</param>
    /// <param name="subk">Block row indexes.</param>
    /// <param name="subl">Block column indexes.</param>
    /// <param name="valijkl">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarcblocktriplet", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarcblocktriplet(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnum,
      out Int64 num,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl);

    /// <summary>
    /// Obtains the number of constraints in the block triplet form of bara.
    /// </summary>
    /// <param name="num">Number of blocks in the block triplet form of bara. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumbarablocktriplets", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumbarablocktriplets(IntPtr task,
      out Int64 num);

    /// <summary>
    /// Obtains bara in block triplet form.
    /// </summary>
    /// <param name="maxnum">Length of the array the arrays subijkl and valijkl.</param>
    /// <param name="num">Returns the number of blocks.</param>
    /// <param name="subi">Constraint numbers.</param>
    /// <param name="subj">Symmetric matrix variable numbers.</param>
    /// <param name="subk">Block row indexes.</param>
    /// <param name="subl">Block column indexes.</param>
    /// <param name="valijkl">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getbarablocktriplet", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getbarablocktriplet(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnum,
      out Int64 num,
      int[] subi,
      int[] subj,
      int[] subk,
      int[] subl,
      double[] valijkl);

    /// <summary>
    /// Changes the bounds for one constraint or one variable.
    /// </summary> 
    /// <param name="accmode">Defines whether bounds of variables or constraint should be modified.</param>
    /// <param name="i">Index of the constraint or variable for which bound should be changed.</param>
    /// <param name="bk">New bound key.</param>
    /// <param name="bl">New lower bound. If the variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bound. If the variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] boundkey bk,
      double bl,
      double bu);


    /// <summary>
    /// Changes the bounds for a list of constraints or a list variables. 
    /// </summary> 
    /// <param name="accmode">Defines whether bounds of variables or constraint should be modified.</param>
    /// <param name="num">Number of bounds that should be changed.</param>
    /// <param name="sub">List of indexes of constraints or variables for which bounds should be changed.</param>
    /// <param name="bk">New bound keys</param> 
    /// <param name="bl">New lower bounds. If a variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bounds If a variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putboundlist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putboundlist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      boundkey[] bk,
      double[] bl,
      double[] bu
  );

    /// <summary>
    /// Changes the bounds for one constraint.
    /// </summary> 
    /// <param name="i">Index of the constraint for which bounds should be changed.</param>
    /// <param name="bk">New bound keys.</param>
    /// <param name="bl">New lower bound. If the variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bound. If the variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putconbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putconbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] boundkey bk,
      double bl,
      double bu
  );

    /// <summary>
    /// Changes the bounds for a list of constraints. 
    /// </summary> 
    /// <param name="num">Number of bounds that should be changed.</param>
    /// <param name="sub">List of indexes of constraints for which bounds should be changed.</param>
    /// <param name="bkc">New bound keys</param> 
    /// <param name="blc">New lower bounds. If a variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="buc">New upper bounds If a variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putconboundlist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putconboundlist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      boundkey[] bkc,
      double[] blc,
      double[] buc);

    /// <summary>
    /// Changes the bounds for a slice constraints. 
    /// </summary> 
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">New bound keys</param> 
    /// <param name="bl">New lower bounds. If a variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bounds If a variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putconboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putconboundslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk,
      double[] bl,
      double[] bu);

    /// <summary>
    /// Changes the bounds for one variable.
    /// </summary> 
    /// <param name="j">Index of the variable for which bound should be changed.</param>
    /// <param name="bk">New bound key.</param>
    /// <param name="bl">New lower bound. If the variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bound. If the variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvarbound", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvarbound(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I4)] boundkey bk,
      double bl,
      double bu);

    /// <summary>
    /// Changes the bounds for a list of variables. 
    /// </summary> 
    /// <param name="num">Number of bounds that should be changed.</param>
    /// <param name="sub">List of indexes of variables for which bounds should be changed.</param>
    /// <param name="bkx">New bound keys</param> 
    /// <param name="blx">New lower bounds. If a variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bux">New upper bounds If a variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvarboundlist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvarboundlist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] sub,
      boundkey[] bkx,
      double[] blx,
      double[] bux);

    /// <summary>
    /// Changes the bounds for a slice of variables.
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="bk">New bound keys</param> 
    /// <param name="bl">New lower bounds. If a variable or constraint should have no lower bound -inf should be used.</param>
    /// <param name="bu">New upper bounds If a variable or constraint should have no upper bound +inf should be used.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvarboundslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvarboundslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      boundkey[] bk,
      double[] bl,
      double[] bu);

    /// <summary>
    /// Modifies the fixed term in the objective.
    /// </summary> 
    /// <param name="cfix">Fixed term in the objective.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putcfix", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putcfix(IntPtr task,
      double cfix);


    /// <summary>
    /// Modifies one objective coefficient.
    /// </summary>
    /// <param name="j">Index of the variable whose coefficient should be changed.</param>
    /// <param name="cj">The new value of c[j].</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putcj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putcj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j, double cj);


    /// <summary>
    /// Sets the objective sense.
    /// </summary>
    /// <param name="sense">The new objective sense.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putobjsense", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putobjsense(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] objsense sense);



    /// <summary>
    /// Obtains the objective sense.
    /// </summary> 
    /// <param name="sense">The returned objective sense .</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getobjsense", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getobjsense(IntPtr task, out objsense sense);

    /// <summary>
    /// Modifies a part of the linear coefficient vector.
    /// </summary>
    /// <param name="num">Number of terms in the list.</param>
    /// <param name="subj">Indexes of variables.</param>
    /// <param name="val">New numerical values for the coefficients listed in subj.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putclist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putclist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subj,
      double[] val
  );

    /// <summary>
    /// Modifies a slice of the linear coefficient vector.
    /// </summary>
    /// <param name="first">First index in the sequence.</param>
    /// <param name="last">Last index plus 1 in the sequence.</param>
    /// <param name="slice">New c coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putcslice", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putcslice(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int first,
      [MarshalAs(UnmanagedType.I4)] int last,
      double[] slice);

    /// <summary>
    /// Sets one barc coefficient.
    /// </summary>
    /// <param name="j">The symmetric matrix variable index..</param>
    /// <param name="num">The number of averaging terms used to create the element in barc.</param>
    /// <param name="sub">Index in the concatenated sparsity pattern of barc.</param>
    /// <param name="weights">Weights used in the weighted average creating the element.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putbarcj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putbarcj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I8)] Int64 num,
      Int64[] sub,
      double[] weights);

    /// <summary>
    /// Replaces a conic constraint.
    /// </summary>
    /// <param name="k">Index of the cone.</param>
    /// <param name="conetype">Specifies the type of the cone.</param>
    /// <param name="conepar">This argument is currently not used.</param>
    /// <param name="nummem">Number of member variables in the cone.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putcone(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      [MarshalAs(UnmanagedType.I4)] conetype conetype,
      double conepar,
      [MarshalAs(UnmanagedType.I4)] int nummem,
      int[] submem
  );

    /// <summary>
    /// Appends a general symmetric sparse matrix to the storage of symmetric matrices. 
    /// </summary> 
    /// <param name="dim">Dimension of the symmetric matrix that is appended.</param>
    /// <param name="nz">Number of non-zeros in the lower triangular part of the matrix.</param>
    /// <param name="subi">Row indexes.</param>
    /// <param name="subj">Column indexes.</param>
    /// <param name="valij">Coefficient values.</param>
    /// <param name="idx">Unique index assigned to the inputted matrix.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendsparsesymmat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendsparsesymmat(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int dim,
      [MarshalAs(UnmanagedType.I8)] Int64 nz,
      int[] subi,
      int[] subj,
      double[] valij,
      out long idx);

    /// <summary>
    /// Obtains information about a symmetric matrix.
    /// </summary>
    /// <param name="idx">Index of the matrix.</param>
    /// <param name="nz">Number of non-zeros in the lower triangular part of the matrix.</param>
    /// <param name="type">Type of the symmetric matrix.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsymmatinfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsymmatinfo(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      out int dim,
      out Int64 nz,
      out symmattype type);

    /// <summary>
    /// Obtains the number of symmetric sparse matrices. 
    /// </summary>
    /// <param name="num">The number of symmetric sparse matrices.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getnumsymmat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getnumsymmat(IntPtr task,
      out Int64 num);

    /// <summary>
    /// Obtains a sparse symmetric matrix.
    /// </summary>
    /// <param name="idx">Index of the matrix.</param>
    /// <param name="maxlen">Length of the arrays subi, subj and valij.</param>
    /// <param name="subi">Row indexes.</param>
    /// <param name="subj">Column indexes.</param>
    /// <param name="valij">Coefficient values.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getsparsesymmat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getsparsesymmat(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 idx,
      [MarshalAs(UnmanagedType.I8)] Int64 maxlen,
      int[] subi,
      int[] subj,
      double[] valij);


    /// <summary>
    /// Sets a double parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putdouparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putdouparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] dparam param,
      double parvalue);

    /// <summary>
    /// Sets an integer parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putintparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putintparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] iparam param,
      [MarshalAs(UnmanagedType.I4)] int parvalue
  );

    /// <summary>
    /// Number of preallocated constraints in the optimization task. 
    /// </summary>
    /// <param name="maxnumcon">Number of preallocated constraints in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumcon(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumcon
  );

    /// <summary>
    /// Sets the number of preallocated conic constraints in the optimization task.
    /// </summary>
    /// <param name="maxnumcone">Number of preallocated conic constraints in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumcone(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumcone
  );

    /// <summary>
    /// Obtains the number of preallocated conic constraints in the optimization task.
    /// </summary>
    /// <param name="maxnumcone">Number of preallocated conic constraints in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumcone", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumcone(IntPtr task,
      out int maxnumcone);


    /// <summary>
    /// Sets the number of preallocated variables in the optimization task.
    /// </summary>
    /// <param name="maxnumvar">Number of preallocated variables in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumvar
  );

    /// <summary>
    /// Sets the number of preallocated symmetric matrix variables in the optimization task.
    /// </summary>
    /// <param name="maxnumbarvar">Number of preallocated symmetric variables in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumbarvar", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumbarvar(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumbarvar
  );

    /// <summary>
    /// Sets the number of preallocated non-zeros in the linear constraint matrix. 
    /// </summary>
    /// <param name="maxnumanz">of preallocated non-zeros in the linear constraint matrix in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumanz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumanz(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumanz
  );


    /// <summary>
    /// Sets the number of preallocated non-zero entries in the quadratic terms in the constraints 
    /// </summary>
    /// <param name="maxnumqnz"> of preallocated non-zero entries in the quadratic terms in the constraints in the optimization task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putmaxnumqnz", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putmaxnumqnz(IntPtr task,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumqnz
  );

    /// <summary>
    /// Gets the number of preallocated non-zero entries in the quadratic terms in the constraints.
    /// </summary>
    /// <param name="maxnumqnz">Number ofo preallocated non-zero entries in the quadratic constraint matrices.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmaxnumqnz64", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmaxnumqnz64(IntPtr task,
      out Int64 maxnumqnz
  );

    /// <summary>
    /// Sets the value of a double parameter.
    /// </summary>
    /// <param name="paramname">Parameter name.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putnadouparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putnadouparam(IntPtr task,
      byte[] paramname,
      double parvalue
  );

    /// <summary>
    /// Sets the value of an integer parameter.
    /// </summary>
    /// <param name="paramname">Parameter name.</param>
    /// <param name="parvalue">Parameter value.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putnaintparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putnaintparam(IntPtr task,
      byte[] paramname,
      [MarshalAs(UnmanagedType.I4)] int parvalue
  );

    /// <summary>
    /// Sets the value of a string parameter.
    /// </summary>
    /// <param name="paramname">Which parameter is to be changed.</param>
    /// <param name="parvalue">Parameter value.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putnastrparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putnastrparam(IntPtr task,
      byte[] paramname,
      byte[] parvalue);

    /// <summary>
    /// Assigns the name specified by objname to the objective function.
    /// </summary>
    /// <param name="objname">Name of the objective function. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putobjname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putobjname(IntPtr task,
      byte[] objname);

    /// <summary>
    /// Sets a parameter value. 
    /// </summary> 
    /// <param name="parname">Parameter name.</param>
    /// <param name="parvalue">Parameter value.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putparam(IntPtr task,
      byte[] parname,
      byte[] parvalue);

    /// <summary>
    /// Replaces all the quadratic terms in a constraint.
    /// </summary>
    /// <param name="numqcnz">Number of quadratic terms.</param>
    /// <param name="qcsubk">Constraint subscripts for the quadratic terms.</param>
    /// <param name="qcsubi">Row subscripts for the quadratic terms.</param>
    /// <param name="qcsubj">Column subscripts for the quadratic terms.</param>
    /// <param name="qcval">Coefficients of the quadratic constraint..</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putqcon", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putqcon(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int numqcnz,
      int[] qcsubk, int[] qcsubi, int[] qcsubj, double[] qcval);

    /// <summary>
    /// Replaces all the quadratic terms in a constraint.
    /// </summary>
    /// <param name="k">The index of the constraint into which the quadratic terms are to be inserted.</param>
    /// <param name="numqcnz">Number of quadratic terms.</param>
    /// <param name="qcsubi">Row subscripts for the quadratic terms.</param>
    /// <param name="qcsubj">Column subscripts for the quadratic terms.</param>
    /// <param name="qcval">Coefficients of the quadratic constraint..</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putqconk", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putqconk(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int k,
      [MarshalAs(UnmanagedType.I4)] int numqcnz,
      int[] qcsubi, int[] qcsubj, double[] qcval);

    /// <summary>
    /// Replaces all quadratic terms in the objective.
    /// </summary> 
    /// <param name="qosubi">Row subscripts for the quadratic objective terms.</param>
    /// <param name="qosubj">Column subscripts for the quadratic objective terms.</param>
    /// <param name="qoval">Coefficients in the quadratic objective.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putqobj", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putqobj(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int numqonz,
      int[] qosubi, int[] qosubj, double[] qoval);

    /// <summary>
    /// Sets one coefficient in the quadratic term of the objective.
    /// </summary>
    /// <param name="i">Row index of term.</param>
    /// <param name="j">Column index of term.</param> 
    /// <param name="qoij">New coefficients in the quadratic objective.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putqobjij", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putqobjij(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] int j,
      double qoij);

    /// <summary>
    /// Inserts a solution into the task.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="skc">Status keys for the constraints.</param>
    /// <param name="skx">Status keys for the variables.</param>
    /// <param name="skn">Status keys for the conic constraints.</param>
    /// <param name="xc">Primal constraint solution.</param>
    /// <param name="xx">Primal variable solution.</param>
    /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
    /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints.</param>
    /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
    /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
    /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
    /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      stakey[] skc,
      stakey[] skx,
      stakey[] skn,
      double[] xc,
      double[] xx,
      double[] y,
      double[] slc,
      double[] suc,
      double[] slx,
      double[] sux,
      double[] snx
      );

    /// <summary>
    /// Sets the primal and dual solution information for a single constraint or variable.
    /// </summary>
    /// <param name="accmode">Defines how the solution information is accessed.</param>
    /// <param name="i">Index of the constraint or variable (depending on accmode) for which the solution information should be inputted.</param>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="sk">Status key of the constraint or variable.</param>
    /// <param name="x">Primal value of the constraint or variable.</param>
    /// <param name="sl">Solution value of the dual variable associated with the lower bound.</param>
    /// <param name="su">Solution value of the dual variable associated with the upper bound.</param>
    /// <param name="sn">Solution value of the dual variable associated with the conic constraint.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsolutioni", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsolutioni(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] accmode accmode,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      [MarshalAs(UnmanagedType.I4)] stakey sk,
      double x,
      double sl,
      double su,
      double sn);

    /// <summary>
    /// Sets the Lagrange multipliers associated with constraints of range type. 
    /// </summary> 
    /// <param name="i">Index of the constraint.</param>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="y">Solution value of the dual variable associated with the range constraint. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putsolutionyi", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putsolutionyi(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int i,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      double y);

    /// <summary>
    /// Sets a string parameter.
    /// </summary>
    /// <param name="param">Which parameter.</param>
    /// <param name="parvalue">String value of the parameter.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putstrparam", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putstrparam(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] sparam param,
      byte[] parvalue);

    /// <summary>
    /// Assigns a new name to the task.
    /// </summary> 
    /// <param name="taskname">Name assigned to the task.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_puttaskname", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_puttaskname(IntPtr task,
      byte[] taskname);

    /// <summary>
    /// Sets the variable type of one variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="vartype">The new variable type.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvartype", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvartype(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I4)] variabletype vartype);


    /// <summary>
    /// Sets the variable type for one or more variables.
    /// </summary>
    /// <param name="num">Number of variables for which to change the variable type.</param>
    /// <param name="subj">Indexes of variables for which to change the variable type.</param>
    /// <param name="vartype">The new variable type.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvartypelist", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvartypelist(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int num,
      int[] subj,
      variabletype[] vartype);

    /// <summary>
    /// Sets the branch order of a variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="priority">Branch priority of the variable.</param>
    /// <param name="direction">Branch direction of the variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_putvarbranchorder", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_putvarbranchorder(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      [MarshalAs(UnmanagedType.I4)] int priority,
      [MarshalAs(UnmanagedType.I4)] int direction);

    /// <summary>
    /// Obtains the branch order of a variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="priority">Branch priority of the variable.</param>
    /// <param name="direction">Branch direction of the variable.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarbranchorder", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarbranchorder(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out int priority,
      out int direction);

    /// <summary>
    /// Obtains the branch priority of a variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="priority">Variable branch priority.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarbranchpri", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarbranchpri(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out int priority);

    /// <summary>
    /// Obtains the branch direction of a variable.
    /// </summary>
    /// <param name="j">Index of the variable.</param>
    /// <param name="direction">Variable branch direction.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getvarbranchdir", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getvarbranchdir(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int j,
      out int direction);

    /// <summary>
    /// format and compress are passed as raw ints instead of enums, so no type checking applies.
    /// filename is a byte array, so the caller encodes the string and adds any terminator.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readdataformat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readdataformat(IntPtr task,
      byte[] filename,
      [MarshalAs(UnmanagedType.I4)] int format,
      [MarshalAs(UnmanagedType.I4)] int compress);


    /// <summary>
    /// Reads problem data
    /// </summary>
    /// <param name="filename">A valid file name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readdataautoformat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readdataautoformat(IntPtr task,
      byte[] filename);

    /// <summary>
    /// Reads a parameter file. 
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readparamfile", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readparamfile(IntPtr task);

    /// <summary>
    /// Reads a solution from a file.. 
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="filename"> A valid file name.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readsolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readsolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      byte[] filename);

    /// <summary>
    /// Reads and prints a summary of the contents of a task file.
    /// </summary> 
    /// <param name="whichstream">Index of the stream to which the summary should be written.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readsummary", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readsummary(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream);


    /// <summary>
    /// Modifies a task by adjusting the size of its storage. 
    /// </summary>
    /// <param name="maxnumcon">Final maximum number of constraints in the task.</param>
    /// <param name="maxnumvar">Final maximum number of variables in the task.</param>
    /// <param name="maxnumcone">Final maximum number of conic constraints in the task.</param>
    /// <param name="maxnumanz">Final maximum number of non-zeros in the A matrix.</param>
    /// <param name="maxnumqnz">Final maximum number of non-zeros for all Qi matrices.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_resizetask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_resizetask(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int maxnumcon,
      [MarshalAs(UnmanagedType.I4)] int maxnumvar,
      [MarshalAs(UnmanagedType.I4)] int maxnumcone,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumanz,
      [MarshalAs(UnmanagedType.I8)] Int64 maxnumqnz
  );

    /// <summary>
    /// Checks the memory allocated by the task. 
    /// </summary>
    /// <param name="file">File from which the function is called.</param>
    /// <param name="line">Line in the file from which the function is called.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_checkmemtask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_checkmemtask(IntPtr task,
      byte[] file,
      [MarshalAs(UnmanagedType.I4)] int line
  );

    /// <summary>
    /// Obtains information about the amount of memory used by a task.
    /// </summary>
    /// <param name="meminuse">Amount of memory currently used by the task.</param>
    /// <param name="maxmemuse">Maximum amount of memory used by the task until now.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getmemusagetask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getmemusagetask(IntPtr task,
      out Int64 meminuse,
      out Int64 maxmemuse
  );

    /// <summary>
    /// Resets all parameter values.
    /// </summary> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_setdefaults", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_setdefaults(IntPtr task);

    /// <summary>
    /// Obtains a string corresponding to a status key.
    /// </summary>
    /// <param name="sk">A valid status key.</param>
    /// <param name="str">String corresponding to the status key sk.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_sktostr", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_sktostr(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] stakey sk,
      byte[] str
  );

    /// <summary>
    /// Obtains a string corresponding to a solution status.
    /// </summary>
    /// <param name="solsta">A valid solution status.</param>
    /// <param name="str">String corresponding to the solution status.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_solstatostr", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_solstatostr(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] solsta solsta,
      byte[] str
  );

    /// <summary>
    /// Checks if a solution has been defined.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="isdef">Non-zero if the requested solution is defined. </param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_solutiondef", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_solutiondef(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out int isdef
  );



    /// <summary>
    /// Undefine a solution and free the memory it uses.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_deletesolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_deletesolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol);

    /// <summary>
    /// Resets the statistics collection.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_startstat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_startstat(IntPtr task);

    /// <summary>
    /// Stop collecting statistics and writes a summary to the log stream.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_stopstat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_stopstat(IntPtr task);

    /// <summary>
    /// Collect statistics for the latest call to optimize.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_appendstat", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_appendstat(IntPtr task);

    /// <summary>
    /// Prints a short summary for a specified solution.
    /// </summary>
    /// <param name="whichstream">Index of the stream to which the summary should be written.</param>
    /// <param name="whichsol">Selects a solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_onesolutionsummary", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_onesolutionsummary(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol);

    /// <summary>
    /// Prints a short summary of the current solutions.
    /// </summary>
    /// <param name="whichstream">Index of the stream to which the summary should be written.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_solutionsummary", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_solutionsummary(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream);

    /// <summary>
    /// Obtains information about solution.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_updatesolutioninfo", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_updatesolutioninfo(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol);


    /// <summary>
    /// Writes a short log with optimizer statistics to a stream.
    /// </summary> 
    /// <param name="whichstream">Index of the stream to which the summary should be written.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_optimizersummary", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_optimizersummary(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream);

    /// <summary>
    /// Obtains a cone type code corresponding to a string.
    /// </summary>
    /// <param name="conetype">Cone type.</param>
    /// <param name="str">String corresponding to the cone type code.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_strtoconetype", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_strtoconetype(IntPtr task,
      byte[] str,
      out conetype conetype);

    /// <summary>
    /// Obtains a status key corresponding to a string.
    /// </summary>
    /// <param name="str">String corresponding to the status key.</param>
    /// <param name="sk">The status key.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_strtosk", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_strtosk(IntPtr task,
      byte[] str,
      out int sk);

    /// <summary>
    /// Writes problem data to a file.
    /// </summary>
    /// <param name="filename">A valid file name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_writedata", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_writedata(IntPtr task,
      byte[] filename);

    /// <summary>
    /// Writes complete task data to a task file.
    /// </summary>
    /// <param name="filename">A valid file name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_writetask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_writetask(IntPtr task, byte[] filename);

    /// <summary>
    /// Load task data from a task file.
    /// </summary>
    /// <param name="filename">A valid file name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readtask", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readtask(IntPtr task,
      byte[] filename);

    /// <summary>
    /// filename is a byte array. The call reads branch priorities into this task.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_readbranchpriorities", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_readbranchpriorities(IntPtr task,
      byte[] filename);

    /// <summary>
    /// Writes branch priorities to filename, which is passed as a byte array in the same form as
    /// for the read counterpart.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_writebranchpriorities", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_writebranchpriorities(IntPtr task,
      byte[] filename);

    /// <summary>
    /// Writes all the parameters to a parameter file.
    /// </summary>
    /// <param name="filename">A valid file name.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_writeparamfile", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_writeparamfile(IntPtr task,
      byte[] filename);

    /// <summary>
    /// Obtains an infeasible subproblem corresponding to a certificate of infeasibility.
    /// </summary> 
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="inftask">Infeasible subproblem.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_getinfeasiblesubproblem", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_getinfeasiblesubproblem(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      out IntPtr inftask);

    /// <summary>
    /// Saves current main solution in text format file.
    /// </summary>
    /// <param name="whichsol">Selects a solution.</param>
    /// <param name="filename">If this argument is not a null pointer, it should point to a string specifying the name of the output solution file.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_writesolution", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_writesolution(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] soltype whichsol,
      byte[] filename);

    /// <summary>
    /// Perform sensitivity analysis on bounds.
    /// </summary>
    /// <param name="numi">Number of constraints and/or variables associated with their analysis.</param>
    /// <param name="subi">The list of indexes of constraints/variables.</param>
    /// <param name="marki">Flags denoting the constraints (0) and the variables (1).</param>
    /// <param name="numj">Number of bounds associated with their analysis.</param>
    /// <param name="subj">The list of indexes of bounds.</param>
    /// <param name="markj">Mark (0 - upper, 1 - lower) for type of bound.</param> 
    /// <param name="leftpricei">Left shadow prices for constraints/bounds.</param>
    /// <param name="rightpricei">Right shadow prices for constraints/bounds.</param>
    /// <param name="leftrangei">Left range for constraint/variable bounds.</param>
    /// <param name="rightrangei">Right range for constraint/variable bounds.</param>
    /// <param name="leftpricej">Left shadow prices for requested bounds.</param>
    /// <param name="rightpricej">Right shadow prices for requested bounds.</param>
    /// <param name="leftrangej">Left range for requested bounds.</param>
    /// <param name="rightrangej">Right range for requested bounds.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_primalsensitivity", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_primalsensitivity(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int numi,
      int[] subi,
      mark[] marki,
      [MarshalAs(UnmanagedType.I4)] int numj,
      int[] subj,
      mark[] markj,
      double[] leftpricei, double[] rightpricei,
      double[] leftrangei, double[] rightrangei,
      double[] leftpricej, double[] rightpricej,
      double[] leftrangej, double[] rightrangej);

    /// <summary>
    /// Creates the sensitivity report file.
    /// </summary>
    /// <param name="whichstream">Index of the stream.</param> 
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_sensitivityreport", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_sensitivityreport(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] streamtype whichstream
  );

    /// <summary>
    /// Perform sensitivity analysis on objective coefficients.
    /// </summary>
    /// <param name="numj">Number of objective coefficients to analyze.</param>
    /// <param name="subj">Indexes of objective coefficients to analyze.</param>
    /// <param name="leftpricej">Left shadow prices for requested coefficients.</param>
    /// <param name="rightpricej">Right shadow prices for requested coefficients.</param>
    /// <param name="leftrangej">Left range for requested coefficient.</param>
    /// <param name="rightrangej">Right range for requested coefficient.</param>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_dualsensitivity", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_dualsensitivity(IntPtr task,
      [MarshalAs(UnmanagedType.I4)] int numj,
      int[] subj,
      double[] leftpricej, double[] rightpricej,
      double[] leftrangej, double[] rightrangej
  );

    /// <summary>
    /// Takes only the task handle. The outcome is reported only through the returned rescode.
    /// </summary>
    [DllImport("mosekxx7_0", EntryPoint = "MSK_XX_checkconvexity", CharSet = CharSet.Unicode)]
    private static extern rescode MSK_XX_checkconvexity(IntPtr task);
  }
}

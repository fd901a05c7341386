/*
 * Stand-in for user32.dll under Mono: only GetCaretPos, the one call MortEdit makes.
 * Mono loads this file as libuser32.so for DllImport("user32.dll"). It has no caret of its own:
 * it asks the managed half, Caret.dll beside this library, through Mono's embedding API.
 */
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/debug-helpers.h>

static MonoMethod *method;

/* Finds Caret:GetCaretPos in Caret.dll, in this library's own folder. */
static MonoMethod *find_method(void)
{
    Dl_info info;
    char folder[PATH_MAX], path[PATH_MAX];
    if (!dladdr((void *)find_method, &info) || !realpath(info.dli_fname, folder))
        return NULL;
    snprintf(path, sizeof path, "%s/Caret.dll", dirname(folder));
    MonoAssembly *assembly = mono_domain_assembly_open(mono_domain_get(), path);
    if (!assembly)
        return NULL;
    MonoMethodDesc *desc = mono_method_desc_new("Caret:GetCaretPos", 0);
    MonoMethod *found = mono_method_desc_search_in_image(desc, mono_assembly_get_image(assembly));
    mono_method_desc_free(desc);
    return found;
}

/* Win32: BOOL GetCaretPos(LPPOINT lpPoint); the point is in the caret window's client coordinates. */
int GetCaretPos(void *lpPoint)
{
    MonoObject *exc = NULL;
    void *args[1] = { lpPoint };
    if (!method)
        method = find_method();
    if (!method)
        return 0;
    MonoObject *result = mono_runtime_invoke(method, NULL, args, &exc);
    return exc ? 0 : *(int *)mono_object_unbox(result);
}
